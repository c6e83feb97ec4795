/*
 * Segmentation modes numbered 0 to 13; Count, at 14, equals the number of modes before it.
 */
namespace IronOcr.Assets.Extensions {
	internal enum PageSegMode {
		OsdOnly = 0,
		AutoOsd = 1,
		AutoOnly = 2,
		Auto = 3,
		SingleColumn = 4,
		SingleBlockVertText = 5,
		SingleBlock = 6,
		SingleLine = 7,
		SingleWord = 8,
		CircleWord = 9,
		SingleChar = 10,
		SparseText = 11,
		SparseTextOsd = 12,
		RawLine = 13,
		Count = 14
	}
}
