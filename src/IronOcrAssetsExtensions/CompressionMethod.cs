/*
 * Method codes with gaps between them: None is 0, Deflate is 8 and BZip2 is 12.
 */
namespace IronOcr.Assets.Extensions {
	internal enum CompressionMethod {
		None = 0,
		Deflate = 8,
		BZip2 = 12
	}
}
