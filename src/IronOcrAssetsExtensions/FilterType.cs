/*
 * Fourteen filter kinds, from None at 0 through Rotate at 13, one value each.
 */
namespace IronOcr.Assets.Extensions {
	internal enum FilterType {
		None = 0,
		Grayscale = 1,
		Invert = 2,
		Sharpen = 3,
		Blur = 4,
		Dilate = 5,
		Erode = 6,
		Threshold = 7,
		Contrast = 8,
		Brightness = 9,
		Deskew = 10,
		Denoise = 11,
		Scale = 12,
		Rotate = 13
	}
}
