/*
 * Seventeen format kinds from Unknown at 0 to Jp2 at 16; Ico and Icon are separate values.
 */
namespace IronOcr.Assets.Extensions {
	internal enum ImageFormatKind {
		Unknown = 0,
		Bmp = 1,
		Gif = 2,
		Jpeg = 3,
		Png = 4,
		Tiff = 5,
		Ico = 6,
		Emf = 7,
		Wmf = 8,
		Exif = 9,
		Icon = 10,
		MemoryBmp = 11,
		Pdf = 12,
		Svg = 13,
		WebP = 14,
		Heic = 15,
		Jp2 = 16
	}
}
