/*
 * Converts the public OCR enums to the DynamicTesseract enums by casting their integer values.
 * Both enums must therefore use matching numbering.
 */
namespace Iron.Ocr.Extensions
{
    internal static class ExtensionExInternal
    {
        internal static DynamicTesseract.TesseractVersion ToTesseractVersion(IronOcr.TesseractVersion version)
        {
            return (DynamicTesseract.TesseractVersion)version;
        }

        internal static DynamicTesseract.PageSegMode ToPageSegMode(IronOcr.TesseractPageSegmentationMode mode)
        {
            return (DynamicTesseract.PageSegMode)mode;
        }
    }
}
