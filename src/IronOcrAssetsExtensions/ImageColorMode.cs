/*
 * Five color modes; Auto is 0 and therefore the default.
 */
namespace IronOcr.Assets.Extensions {
	internal enum ImageColorMode {
		Auto = 0,
		Color = 1,
		Grayscale = 2,
		BlackAndWhite = 3,
		Custom = 4
	}
}
