/*
 * Three color space choices; Rgb is 0 and therefore the default.
 */
namespace IronOcr.Assets.Extensions {
	internal enum ColorSpaceMode {
		Rgb = 0,
		Gray = 1,
		Cmyk = 2
	}
}
