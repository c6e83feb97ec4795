using System;
using System.Linq;
using System.Drawing;

namespace IronOcr.Extensions
{
    /// <summary>
    /// An abstract class for all the image filters classes with size changing effects.
    /// </summary>
    internal abstract class AForgeSizeFilter : AForgeFilterBase
    {
        /// <summary>
        /// The new width after applying the filter.
        /// </summary>
        protected int NewWidthSize;

        /// <summary>
        /// The new height after applying the filter.
        /// </summary>
        protected int NewHeightSize;
        /// <summary>
        /// Value of width of output of filter.
        /// </summary>
        public int NewWidth
        {
            get
            {
                return NewWidthSize;
            }

            set
            {
                // Negative widths are clamped to zero here; zero is accepted.
                NewWidthSize = Math.Max(0, value);
            }
        }

        /// <summary>
        /// Value of height of output of filter.
        /// </summary>
        public int NewHeight
        {
            get
            {
                return NewHeightSize;
            }

            set
            {
                NewHeightSize = Math.Max(0, value);
            }
        }

        /// <summary>
        /// Constructor for a new <see cref="AForgeSizeFilter"/> object with the given dimensions.
        /// </summary>
        /// <param name="newWidth">New width value of filtered image.</param>
        /// <param name="newHeight">New height value of filtered image.</param>
        protected AForgeSizeFilter(int newWidth, int newHeight)
        {
            // The fields are set directly, so the clamp to zero in the property setters does not
            // apply to constructor arguments.
            NewWidthSize = newWidth;
            NewHeightSize = newHeight;
        }

        ///<inheritdoc/>
        protected override Size NewSize(AForgeUnmanagedImage image)
        {
            // The output size is fixed and does not depend on the source image's dimensions.
            return new Size(NewWidthSize, NewHeightSize);
        }
    }
}
