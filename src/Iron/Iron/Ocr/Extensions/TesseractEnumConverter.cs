/*
 * Maps IronOcr enums to DynamicTesseract enums by plain numeric casts. The casts rely on matching
 * underlying values and never throw on unmatched ones.
 */
using IronOcr;

namespace Iron.Ocr.Extensions;

internal static class TesseractEnumConverter
{
	internal static DynamicTesseract.TesseractVersion ToDynamicVersion(TesseractVersion version)
	{
		return (DynamicTesseract.TesseractVersion)version;
	}

	internal static DynamicTesseract.PageSegMode ToDynamicPageSegMode(TesseractPageSegmentationMode mode)
	{
		return (DynamicTesseract.PageSegMode)mode;
	}
}
