/*
 * Looks up an ISignatureAlgorithm by name.
 */
namespace IronOcr.Assets.Extensions {
	
	internal interface ISignerResolver {
		// Methods
		ISignatureAlgorithm GetSigner(string name);
	}
}
