/*
 * Copies each channel of a Color into a new PdfTextToContentResultHocr.CharProperties one to one,
 * so R, G, B and A keep their values.
 */
using EvtaLiaware.Drawing;

using SixLabors.ImageSharp.PixelFormats;


using Iron.Ocr.Import.PdfToText;

#nullable enable

namespace Iron.Ocr.Extensions
{
    internal static class Color_Conversion
    {
        internal static PdfTextToContentResultHocr.CharProperties ToOcrResultsColor(this Color color)
        {
            return new PdfTextToContentResultHocr.CharProperties()
            {
                R = color.R,
                G = color.G,
                B = color.B,
                A = color.A,
            };
        }

    }
}
