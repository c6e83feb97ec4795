/*
 * Three line orders numbered 0 to 2, with LeftToRight first.
 */
namespace IronOcr.Assets.Extensions {
	internal enum TextLineOrder {
		LeftToRight = 0,
		RightToLeft = 1,
		TopToBottom = 2
	}
}
