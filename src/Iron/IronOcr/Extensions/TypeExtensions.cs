/*
 * Converts Tesseract-named enums to engine enums by plain casts on their underlying integer
 * values, so each pair's members must keep matching numbers. A value with no counterpart passes
 * through unchecked.
 */
namespace IronOcr.Extensions
{
    internal static class TypeExtensions
    {
        internal static EngineVersion AsEngineVersion(TesseractVersion version)
        {
            return (EngineVersion)version;
        }

        internal static PageSegmentationMode AsEngineType(
            TesseractPageSegmentationMode segmentationMode)
        {
            return (PageSegmentationMode)segmentationMode;
        }

        internal static EngineMode AsEngineType(
            TesseractEngineMode version)
        {
            return (EngineMode)version;
        }
    }
}
