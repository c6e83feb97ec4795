/*
 * Produces a tlpzbk parameters object through CreateParameters.
 */
namespace IronOcr.Assets.Extensions {
	internal interface IParametersHolder {
		// Methods
		tlpzbk CreateParameters();
	}
}
