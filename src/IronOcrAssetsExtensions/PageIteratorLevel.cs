/*
 * Iterator levels numbered from Block at 0 to Symbol at 4, coarse to fine.
 */
namespace IronOcr.Assets.Extensions {
	internal enum PageIteratorLevel {
		Block = 0,
		Paragraph = 1,
		TextLine = 2,
		Word = 3,
		Symbol = 4,
	}
}
