/*
 * Contract for values that render their content as a string through GetString.
 */
namespace IronOcr.Assets.Extensions {
	internal interface IAsn1String {
		// Methods
		string GetString();
	}
}
