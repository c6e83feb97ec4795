/*
 * Encodes or decodes a byte range, or decodes a string, writing into a Stream; each method returns
 * an int.
 */
namespace IronOcr.Assets.Extensions {
	using System.IO;
	
	
	internal interface IBinaryEncoder {
		// Methods
		int Encode(byte[] data, int offset, int length, Stream output);
		int Decode(byte[] data, int offset, int length, Stream output);
		int DecodeString(string data, Stream output);
	}
}
