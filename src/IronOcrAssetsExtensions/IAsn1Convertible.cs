/*
 * Base contract: every implementer can produce a tlpzeq through ToAsn1Object.
 */
namespace IronOcr.Assets.Extensions {
	internal interface IAsn1Convertible {
		// Methods
		tlpzeq ToAsn1Object();
	}
}
