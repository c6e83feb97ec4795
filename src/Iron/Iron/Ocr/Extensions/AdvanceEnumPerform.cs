/*
 * Maps the public Tesseract version and page segmentation enums to internal enums by plain numeric
 * cast, so each pair must share underlying values.
 */
using IronOcr;

namespace Iron.Ocr.Extensions
{
#pragma warning disable CS1591
#pragma warning disable


    internal static class AdvanceEnumPerform
    {
#pragma warning disable IDE1006
        internal static tesseractVersion GetTVersion(TesseractVersion tessVersion)
#pragma warning restore IDE1006
        {
            // A value with no matching member still casts without error.
            return (tesseractVersion)tessVersion;
        }

#pragma warning disable IDE1006
        internal static tesseractSegmentationMode GetTessSegmentationMode(TesseractPageSegmentationMode tessSegmentationMode)
#pragma warning restore IDE1006
        {
            return (tesseractSegmentationMode)tessSegmentationMode;
        }
    }
}
