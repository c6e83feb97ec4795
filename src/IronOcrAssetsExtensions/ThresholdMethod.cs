/*
 * Three threshold methods; Otsu is 0 and therefore the default.
 */
namespace IronOcr.Assets.Extensions {
	internal enum ThresholdMethod {
		Otsu = 0,
		LeptonicaOtsu = 1,
		Sauvola = 2
	}
}
