/*
 * Convertible parser that hands out the objects it contains through ReadObject, each as a
 * convertible.
 */
namespace IronOcr.Assets.Extensions {
	internal interface IAsn1SequenceParser : IAsn1Convertible {
		// Methods
		IAsn1Convertible ReadObject();
	}
}
