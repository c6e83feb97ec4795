/*
 * Sources for an entry's data; None is 0 and therefore the default.
 */
namespace IronOcr.Assets.Extensions {
	internal enum ZipEntrySource {
		None = 0,
		FileSystem = 1,
		Stream = 2,
		ZipFile = 3,
		WriteDelegate = 4,
		JitStream = 5,
		ZipOutputStream = 6
	}
}
