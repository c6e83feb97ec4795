/*
 * Filter contract with four Apply overloads over Bitmap, BitmapData and tlpzpg; three return their
 * result and one writes into a supplied destination.
 */
using System.Drawing;
using System.Drawing.Imaging;

namespace IronOcr.Assets.Extensions
{
    internal interface IImageFilter
    {
        #region Methods

        Bitmap Apply(Bitmap image);

        Bitmap Apply(BitmapData bitmapData);

        tlpzpg Apply(tlpzpg image);

        void Apply(tlpzpg image, tlpzpg destinationImage);

        #endregion Methods
    }
}
