/*
 * Nineteen format codes from Unknown at 0 to Spix at 18; the Tiff variants take up 4 through 10.
 */
namespace IronOcr.Assets.Extensions {
	internal enum ImageFileFormat {
		Unknown = 0,
		Bmp = 1,
		JfifJpeg = 2,
		Png = 3,
		Tiff = 4,
		TiffPackbits = 5,
		TiffRle = 6,
		TiffG3 = 7,
		TiffG4 = 8,
		TiffLzw = 9,
		TiffZip = 10,
		Pnm = 11,
		Ps = 12,
		Gif = 13,
		Jp2 = 14,
		WebP = 15,
		Lpdf = 16,
		Default = 17,
		Spix = 18
	}
}
