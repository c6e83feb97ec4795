/*
 * Lets ZXing decode barcodes from WPF BitmapSource images by wrapping each bitmap in a
 * BitmapSourceLuminanceSource.
 */
using System;
using System.Windows.Media.Imaging;
using ZXing;

namespace IronOcr.Extensions
{
    internal sealed partial class BarcodeReader_WPF : BarcodeReader<BitmapSource>
    {
        public BarcodeReader_WPF()
            : this(null, defaultCreateLuminanceSource, null)
        { }

        /// <summary>
        /// Static, so all instances share one factory; it makes a new luminance source for each
        /// bitmap.
        /// </summary>
        private static readonly Func<BitmapSource, LuminanceSource> defaultCreateLuminanceSource =
            bitmap => new BitmapSourceLuminanceSource(bitmap);
    }
}
