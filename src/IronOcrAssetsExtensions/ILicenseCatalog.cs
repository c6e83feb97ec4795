/*
 * Resolves products and modules by name, and signers and features through the inherited
 * interfaces.
 */
namespace IronOcr.Assets.Extensions {
	using IronOcr.Assets.Extensions;
	
	internal interface ILicenseCatalog : ISignerResolver, IFeatureResolver {
		// Methods
		tlpyyw GetProduct(string name);
		tlpyyx GetModule(string name);
	}
}
