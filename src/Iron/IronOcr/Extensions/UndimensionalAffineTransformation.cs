/*
 * Base for transformations whose output size is set by two stored values instead of being taken
 * from the input image.
 */
using System;
using System.Drawing;

namespace IronOcr.Extensions
{
    internal abstract class UndimensionalAffineTransformation : AffineTransformation
    {
        protected int _onex;

        public Int32 onex
        {
            get { return _onex; }
            // The setters clamp negatives to zero, but the constructor stores its arguments
            // unclamped.
            set { _onex = Math.Max(0, value); }
        }

        protected int _oney;

        public Int32 oney
        {
            get { return _oney; }
            set { _oney = Math.Max(0, value); }
        }

        protected UndimensionalAffineTransformation(int wi, int he)
        {
            _onex = wi;
            _oney = he;
        }

        protected override Size GetNextSizes(AffineTransformationArgs args)
        {
            // The input arguments are ignored here.
            return new Size(_onex, _oney);
        }

    }
}
