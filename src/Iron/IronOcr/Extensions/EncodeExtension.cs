/*
 * Sets the renderer each barcode image writer uses: BarcodeWriter_Native for WPF WriteableBitmap
 * output and BarcodeWriter_Geometry for WPF Geometry output.
 */
using System.Windows.Media.Imaging;
using System.Windows.Media;

namespace IronOcr.Extensions
{
    internal sealed class BarcodeImageWriter_Native : BarcodeImageWriter<WriteableBitmap>
    {
        public BarcodeImageWriter_Native()
        {
            Renderer = new BarcodeWriter_Native();
        }
    }

    internal sealed class BarcodeImageWriter_Geometry : BarcodeImageWriter<Geometry>
    {
        public BarcodeImageWriter_Geometry()
        {
            Renderer = new BarcodeWriter_Geometry();
        }
    }
}
