/*
 * Turns one string into another through Encode.
 */
namespace IronOcr.Assets.Extensions {
	internal interface IStringEncoder {
		// Methods
		string Encode(string value);
	}
}
