/*
 * Same shape as the sequence parser: it is convertible, and ReadObject returns convertibles.
 */
namespace IronOcr.Assets.Extensions {
	internal interface IAsn1SetParser : IAsn1Convertible {
		// Methods
		IAsn1Convertible ReadObject();
	}
}
