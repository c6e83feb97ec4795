/*
 * Exports an OcrBitmap's bytes for the result string and decodes them with the bitmap's pixel size
 * into a WPF Geometry.
 */
using System.Windows.Media;

namespace IronOcr.Extensions
{
    static class WPFPathExtension
    {
        public static Geometry ToGeometry(this OcrBitmap value, string resultString)
        {
            var byteData = value.ExportBytes(resultString);
            var f = new WPFGeometryDecoder();
            return f.ToBitmap(byteData, value.WidthPixels, resultString, value.HeightPixels);
        }
    }
}
