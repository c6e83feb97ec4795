/*
 * Maps the public Tesseract version, page segmentation and engine mode enums onto native
 * counterparts by casting through int, so paired members must share numeric values.
 */
namespace IronOcr.Assets.Extensions
{
    internal static class ConvertInstancesOptimized
    {
        /// <summary>
        /// A value with no native match is not rejected; the cast yields an undefined native enum
        /// value.
        /// </summary>
        internal static NativeTesseractVersion Convert_TesseractVersion(TesseractVersion version) =>
            (NativeTesseractVersion) (int) version;

        internal static PSM Convert_PSM(TesseractPageSegmentationMode psm) => (PSM) (int) psm;

        internal static OEM Convert_TesseractEngineMode(TesseractEngineMode engineMode) =>
            (OEM) (int) engineMode;
    }
}
