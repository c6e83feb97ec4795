/*
 * Produces barcodes as WriteableBitmap images by installing WriteableBitmapBarcodeWriter, the
 * per-module rasterizer, as the renderer.
 */
using System.Windows;
using System.Windows.Media.Imaging;
using ZXing;
using ZXing.Common;

namespace IronOcr.Extensions
{
	internal sealed class WriteableBitmapGeometricBarcodeWriter : BarcodeWriter<WriteableBitmap>
	{
		public WriteableBitmapGeometricBarcodeWriter()
		{
			Renderer = new WriteableBitmapBarcodeWriter();
		}
	}
}
