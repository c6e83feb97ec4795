/*
 * Two image kinds; Grayscale is 0 and therefore the default.
 */
namespace IronOcr.Assets.Extensions {
	internal enum ImageKind {
		Grayscale = 0,
		Color = 1
	}
}
