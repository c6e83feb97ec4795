/*
 * Sizes in bytes as values: 4096 doubling up to 131072, then 1048576, with None at 0.
 */
namespace IronOcr.Assets.Extensions {
	internal enum BufferSize {
		None = 0,
		Size4K = 4096,
		Size8K = 8192,
		Size16K = 16384,
		Size32K = 32768,
		Size64K = 65536,
		Size128K = 131072,
		Size1M = 1048576
	}
}
