/*
 * Creates IStringEncoder instances through CreateEncoder.
 */
namespace IronOcr.Assets.Extensions {
	internal interface IStringEncoderFactory {
		// Methods
		IStringEncoder CreateEncoder();
	}
}
