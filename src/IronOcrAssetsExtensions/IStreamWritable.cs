/*
 * Writes its content to a Stream; the leaveOpen flag is passed along with the stream.
 */
namespace IronOcr.Assets.Extensions {
	using System.IO;

	internal interface IStreamWritable {
		// Methods
		void WriteTo(Stream stream, bool leaveOpen);
	}
}
