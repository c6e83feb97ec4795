/*
 * Filters whose ApplyInPlace overloads for Bitmap, BitmapData and tlpzpg return nothing and work
 * on the given image.
 */
using System.Drawing;
using System.Drawing.Imaging;

namespace IronOcr.Assets.Extensions
{
    internal interface IInPlaceFilter
    {
        #region Methods

        void ApplyInPlace(Bitmap image);

        void ApplyInPlace(BitmapData bitmapData);

        void ApplyInPlace(tlpzpg image);

        #endregion Methods
    }
}
