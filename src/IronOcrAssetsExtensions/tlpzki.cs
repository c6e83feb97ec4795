/*
 * Callback that writes an entry, given its name, into a Stream.
 */
namespace IronOcr.Assets.Extensions {
	using System.IO;

	internal delegate void WriteDelegate(string entryName, Stream stream);
}
