/*
 * Four depth levels ordered from Monochrome at 0 up to TrueColor at 3.
 */
namespace IronOcr.Assets.Extensions {
	internal enum ColorDepth {
		Monochrome = 0,
		Grayscale = 1,
		Indexed = 2,
		TrueColor = 3
	}
}
