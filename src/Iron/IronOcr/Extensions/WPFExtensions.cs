/*
 * Exports an OcrBitmap's bytes for the given result string, then decodes them with its width and
 * height into a WriteableBitmap.
 */
using System.Windows;
using System.Windows.Media.Imaging;

namespace IronOcr.Extensions
{
    static class WPFExtensions
    {
        public static WriteableBitmap ToWPF(this OcrBitmap value, string ResultString)
        {
            var byteData = value.ExportBytes(ResultString);
            return new WPFDecoder().ToBitmap(byteData, value.WidthPixels, ResultString, value.HeightPixels);
        }
    }
}
