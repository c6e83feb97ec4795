using System;
using System.Linq;
using System.Drawing;

namespace IronOcr.Extensions
{
    /// <summary>
    /// An abstract class for all the image filters classes with a size changing effect with rotation.
    /// </summary>
    internal abstract class RotatedSizeFilter : AForgeFilterBase
    {
        /// <summary>
        /// Rotation angle in degrees.
        /// </summary>
        protected double Angle;

        /// <summary>
        /// Whether turn on or off the resizing wherein rotated size of image should not change.
        /// </summary>
        /// <value>If true, rotated image keeps the source size; else the size is
        /// adjusted to fit the whole rotated image.</value>
        protected bool KeepSize;
        /// <summary>
        /// Image rotation angle.
        /// </summary>
        public double RotationAngle
        {
            get
            {
                return Angle;
            }

            set
            {
                // C# remainder keeps the dividend's sign, so -450 becomes -90 and 720 becomes 0.
                // Stored angles stay in (-360, 360).
                Angle = value % 360;
            }
        }

        /// <summary>
        /// Determines whether or not the image will remain its original size when rotated.
        /// </summary>
        public bool KeepOriginalSize
        {
            get
            {
                return KeepSize;
            }

            set
            {
                KeepSize = value;
            }
        }

        /// <summary>
        /// Colour (alpha, red, green, blue) to use for pixels outside source image.
        /// </summary>
        /// <remarks>The property defines the colour of area in destination image, which is <b>out of source image</b>
        /// after rotation with specified angle. For example, if rotate image for <b>30</b> degrees and this value is set
        /// to <see cref="Color.Black"/>, then all area in destination image, which is out of source image, will be painted
        /// in black.</remarks>
        public Color FillColor
        {
            get
            {
                return fillColor;
            }

            set
            {
                fillColor = value;
            }
        }

        /// <summary>
        /// Colour (alpha, red, green, blue) to use for pixels outside source image.
        /// </summary>
        protected Color fillColor = Color.FromArgb(0, 0, 0);

        /// <summary>
        /// Initializes a new instance of <see cref="RotatedSizeFilter"/> class.
        /// </summary>
        /// <param name="angle">Rotation angle.</param>
        public RotatedSizeFilter(double angle)
        {
            // The angle is stored without the modulo reduction the property applies. KeepSize
            // stays false, so the output size is enlarged or shrunk to fit the rotated image.
            Angle = angle;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RotatedSizeFilter"/> class.
        /// </summary>
        /// <param name="angle">Rotation angle.</param>
        /// <param name="keepSize">Keep image size or adjust size to fit all rotated image, i.e. enlarge or shrink the image.</param>
        public RotatedSizeFilter(double angle, bool keepSize)
        {
            Angle = angle;
            KeepSize = keepSize;
        }

        /// <summary>
        /// Calculate output image size.
        /// </summary>
        /// <param name="image">Source image data.</param>
        /// <returns>The size of the output image.</returns>
        protected override Size NewSize(AForgeUnmanagedImage image)
        {
            if (KeepSize)
            {
                // The angle has no effect on the output size in this mode.
                return new Size(image.Width, image.Height);
            }

            // The angle is negated and converted to radians. For example, 90 degrees gives -π/2,
            // so cos is 0 and sin is -1.
            double a = -Angle * Math.PI / 180;
            // cos & sin
            double cos = Math.Cos(a);
            double sin = Math.Sin(a);

            // old image's half width and half height
            double w = image.Width / 2.0;
            double h = image.Height / 2.0;

            // rotated corners
            double x11 = w * cos;
            double y11 = w * sin;
            double x12 = w * cos - h * sin;
            double y12 = w * sin + h * cos;
            double x21 = -h * sin;
            double y21 = h * cos;
            double x22 = 0;
            double y22 = 0;

            // For a 100x50 image at 90 degrees, x spans 0..25 and y spans -50..0. This gives half
            // sizes of 25 and 50, so the output is 50x100.
            double maxW = Math.Max(Math.Max(x11, x12), Math.Max(x21, x22)) -
                          Math.Min(Math.Min(x11, x12), Math.Min(x21, x22));
            double maxH = Math.Max(Math.Max(y11, y12), Math.Max(y21, y22)) -
                          Math.Min(Math.Min(y11, y12), Math.Min(y21, y22));

            // Both extents are non-negative, so adding 0.5 before truncation rounds to the nearest
            // pixel.
            return new Size((int)(maxW * 2 + 0.5), (int)(maxH * 2 + 0.5));
        }
    }
}
