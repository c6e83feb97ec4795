/*
 * Picks a CompressionLevel from a local file name and a file name in the archive.
 */
namespace IronOcr.Assets.Extensions {
	internal delegate CompressionLevel SetCompressionCallback(string localFileName, string fileNameInArchive);
}
