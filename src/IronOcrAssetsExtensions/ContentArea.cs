/*
 * Layout levels numbered from Page at 0 down to Word at 4.
 */
namespace IronOcr.Assets.Extensions {
	internal enum ContentArea {
		Page = 0,
		Block = 1,
		Paragraph = 2,
		Line = 3,
		Word = 4
	}
}
