/*
 * Direction of a compression stream; Compress is 0 and therefore the default.
 */
namespace IronOcr.Assets.Extensions {
	internal enum CompressionMode {
		Compress = 0,
		Decompress = 1
	}
}
