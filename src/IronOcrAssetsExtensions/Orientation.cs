/*
 * Four page orientations numbered 0 to 3, with PageUp first.
 */
namespace IronOcr.Assets.Extensions {
	internal enum Orientation {
		PageUp = 0,
		PageRight = 1,
		PageDown = 2,
		PageLeft = 3
	}
}
