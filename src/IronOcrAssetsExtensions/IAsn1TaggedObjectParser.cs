/*
 * Convertible parser exposing TagNo and returning a parser for a given tag and explicitness.
 */
namespace IronOcr.Assets.Extensions {
	internal interface IAsn1TaggedObjectParser : IAsn1Convertible {
		// Properties
		int TagNo { get; }
		
		// Methods
		IAsn1Convertible GetObjectParser(int tag, bool isExplicit);
	}
}
