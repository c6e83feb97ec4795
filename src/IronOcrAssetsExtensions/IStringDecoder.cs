/*
 * Turns one string into another through Decode.
 */
namespace IronOcr.Assets.Extensions {
	internal interface IStringDecoder {
		// Methods
		string Decode(string value);
	}
}
