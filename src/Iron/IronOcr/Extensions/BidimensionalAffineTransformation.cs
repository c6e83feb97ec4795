/*
 * Base for angle-driven transformations that holds the angle, a background fill colour and a size
 * flag, and supplies the output size through GetNextSizes. With the flag set, the input size is
 * kept. Otherwise the size is the rotated image's bounding box plus a margin.
 */
using System;
using System.Drawing;

namespace IronOcr.Extensions
{
    internal abstract class BidimensionalAffineTransformation : AffineTransformation
    {
        protected double _angle;

        public Double angle
        {
            get { return _angle; }
            // C# % keeps the sign, so 370 becomes 10 and -400 becomes -40; the constructors store
            // the angle as given.
            set { _angle = value % 360.0; }
        }

        protected bool _useOriginalSizes;

        public Boolean useOriginalSizes
        {
            get { return _useOriginalSizes; }
            set { _useOriginalSizes = value; }
        }

        public Color fill
        {
            get { return _fill; }
            set { _fill = value; }
        }

        protected Color _fill = Color.FromArgb(255, 255, 255);

        public BidimensionalAffineTransformation(double ang)
        {
            _angle = ang;
        }

        public BidimensionalAffineTransformation(double ang, bool useOr)
        {
            _angle = ang;
            _useOriginalSizes = useOr;
        }

        protected override Size GetNextSizes(AffineTransformationArgs args)
        {
            if (_useOriginalSizes)
                return new Size(args.Width, args.Height);

            var alpha = -_angle * Math.PI / 180;

            var ca = Math.Cos(alpha);
            var sa = Math.Sin(alpha);

            var w = args.Width / 2.0;
            var h = args.Height / 2.0;

            // Rotates the half-size corners (w,0), (w,h), (0,h) and (0,0) by -angle; for a 100x50
            // input at 90 degrees, the ranges are 25 and 50.
            var nw_0 = w * ca;
            var nh_0 = w * sa;
            var nw_1 = w * ca - h * sa;
            var nh_1 = w * sa + h * ca;
            var nw_2 = -h * sa;
            var nh_2 = h * ca;
            var nw_3 = 0.0;
            var nh_3 = 0.0;

            var w_range = Math.Max(Math.Max(nw_0, nw_1), Math.Max(nw_2, nw_3)) - Math.Min(Math.Min(nw_0, nw_1), Math.Min(nw_2, nw_3));
            var h_range = Math.Max(Math.Max(nh_0, nh_1), Math.Max(nh_2, nh_3)) - Math.Min(Math.Min(nh_0, nh_1), Math.Min(nh_2, nh_3));

            // Doubles each half range and adds 20 pixels, so that example gives 70x120.
            return new Size((Int32)(w_range * 2.0 + 20.0), (Int32)(h_range * 2.0 + 20.0));
        }
    }
}
