/*
 * Convertible parser whose inner content comes back from ReadObject as another convertible.
 */
namespace IronOcr.Assets.Extensions {
	internal interface IAsn1ApplicationSpecificParser : IAsn1Convertible {
		// Methods
		IAsn1Convertible ReadObject();
	}
}
