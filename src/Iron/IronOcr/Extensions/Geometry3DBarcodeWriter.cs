/*
 * Writes barcodes as WPF Geometry objects by installing a GeometryBarcodeWriter as the renderer.
 */
using System.Windows.Media;
using ZXing;

namespace IronOcr.Extensions
{
	internal sealed class Geometry3DBarcodeWriter : BarcodeWriter<Geometry>
	{
		public Geometry3DBarcodeWriter()
		{
			Renderer = new GeometryBarcodeWriter();
		}
	}
}
