/*
 * Four justification values; Unknown is 0 and therefore the default.
 */
namespace IronOcr.Assets.Extensions {
	internal enum ParagraphJustification {
		Unknown = 0,
		Left = 1,
		Center = 2,
		Right = 3
	}
}
