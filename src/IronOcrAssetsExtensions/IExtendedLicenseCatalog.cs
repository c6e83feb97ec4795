/*
 * License catalog that adds a feature lookup by both name and version.
 */
namespace IronOcr.Assets.Extensions {
	using IronOcr.Assets.Extensions;
	
	internal interface IExtendedLicenseCatalog : ILicenseCatalog, ISignerResolver, IFeatureResolver {
		// Methods
		tlpywr GetFeature(string name, string version);
	}
}
