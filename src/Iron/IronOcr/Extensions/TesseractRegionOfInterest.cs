/*
 * Holds a rectangle and two sizes, crop and angle crop, that describe a region, and supports value
 * comparison and cloning. Sizes are cloned on every get and set, so callers never share a Size
 * instance with this object, while the rectangle reference is stored and returned as is. Clone
 * goes through the private copy constructor, which reads the public properties and so takes fresh
 * size copies.
 */
using System;

namespace IronOcr.Extensions
{
    internal sealed class TesseractRegionOfInterest : IValueEquatable, ICloneable
    {
        private Rectangle _rectangle;
        private Size _angleCrop;
        private Size _crop;

        public TesseractRegionOfInterest()
        { }

        private TesseractRegionOfInterest(TesseractRegionOfInterest other)
        {
            _rectangle = other.Rectangle;

            _crop = other.Crop;
            _angleCrop = other.AngleCrop;
        }

        public Rectangle Rectangle
        {
            get => _rectangle;
            set => _rectangle = value;
        }

        public Size Crop
        {
            get => CloneSize(_crop);
            set => _crop = CloneSize(value);
        }

        public Size AngleCrop
        {
            get => CloneSize(_angleCrop);
            set => _angleCrop = CloneSize(value);
        }

        #region Private methods

        private static Size CloneSize(Size size)
        {
            return size is null ? null : (Size)size.Clone();
        }

        #endregion

        /// <summary>
        /// A field that is null here is skipped rather than compared, so a region whose fields are
        /// all null matches any other region of this type.
        /// </summary>
        public bool ValueEquals(object other)
        {
            if (other == null)
                throw new ArgumentNullException(nameof(other));

            var region = other as TesseractRegionOfInterest;
            if (region == null)
                return false;

            if (_rectangle != null && !_rectangle.Equals(region.Rectangle))
                return false;

            // Passing the Crop property hands ValueEquals a clone of the other region's size, not
            // its stored instance.
            if (_crop != null && !_crop.ValueEquals(region.Crop))
                return false;

            if (_angleCrop != null && !_angleCrop.ValueEquals(region.AngleCrop))
                return false;

            return true;
        }

        public object Clone() => new TesseractRegionOfInterest(this);
    }
}
