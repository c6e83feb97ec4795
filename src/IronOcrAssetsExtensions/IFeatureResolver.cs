/*
 * Looks up a tlpywr feature by its name string.
 */
namespace IronOcr.Assets.Extensions {
	
	internal interface IFeatureResolver {
		// Methods
		tlpywr GetFeature(string name);
	}
}
