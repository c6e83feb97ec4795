/*
 * Six fit modes numbered 0 to 5; None is 0 and therefore the default.
 */
namespace IronOcr.Assets.Extensions {
	internal enum ImageFitMode {
		None = 0,
		Stretch = 1,
		Fit = 2,
		Fill = 3,
		Center = 4,
		Tile = 5
	}
}
