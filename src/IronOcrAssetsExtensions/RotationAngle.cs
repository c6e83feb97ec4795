/*
 * Six transforms numbered 0 to 5: None, three rotations and two flips.
 */
namespace IronOcr.Assets.Extensions {
	internal enum RotationAngle {
		None = 0,
		Rotate90 = 1,
		Rotate180 = 2,
		Rotate270 = 3,
		FlipHorizontal = 4,
		FlipVertical = 5
	}
}
