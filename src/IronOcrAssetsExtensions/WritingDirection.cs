/*
 * Three directions numbered 0 to 2, using the same names as TextLineOrder.
 */
namespace IronOcr.Assets.Extensions {
	internal enum WritingDirection {
		LeftToRight = 0,
		RightToLeft = 1,
		TopToBottom = 2
	}
}
