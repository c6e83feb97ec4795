/*
 * Converts bytes to text and back, and checks single characters for validity.
 */
namespace IronOcr.Assets.Extensions {
	internal interface ITextEncoding {
		// Methods
		string Encode(byte[] data);
		byte[] Decode(string text);
		bool IsValidCharacter(char character);

	}
}
