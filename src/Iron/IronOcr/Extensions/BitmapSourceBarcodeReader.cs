/*
 * Reads barcodes from WPF BitmapSource images, wrapping each bitmap in a
 * BitmapSourceLuminanceSource through one shared static factory passed to the three-argument
 * constructor.
 */
using System;
using System.Windows.Media.Imaging;
using ZXing;

namespace IronOcr.Extensions
{
	internal sealed partial class BitmapSourceBarcodeReader : BarcodeReader<BitmapSource>
	{
		private static readonly Func<BitmapSource, LuminanceSource> defaultCreateLuminanceSource =
			bitmap => new BitmapSourceLuminanceSource(bitmap);

		public BitmapSourceBarcodeReader()
			: this(null, defaultCreateLuminanceSource, null)
		{ }
	}
}
