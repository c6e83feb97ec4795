/*
 * Three strategy choices numbered 0 to 2, with Default first at 0.
 */
namespace IronOcr.Assets.Extensions {
	internal enum CompressionStrategy {
		Default = 0,
		Filtered = 1,
		HuffmanOnly = 2
	}
}
