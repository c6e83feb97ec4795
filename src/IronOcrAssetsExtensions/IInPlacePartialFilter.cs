/*
 * Like the in-place filter, but every ApplyInPlace overload also takes a Rectangle that bounds the
 * area worked on.
 */
using System.Drawing;
using System.Drawing.Imaging;

namespace IronOcr.Assets.Extensions
{
    internal interface IInPlacePartialFilter
    {
        #region Methods

        void ApplyInPlace(Bitmap image, Rectangle rect);

        void ApplyInPlace(BitmapData bitmapData, Rectangle rect);

        void ApplyInPlace(tlpzpg image, Rectangle rect);

        #endregion Methods
    }
}
