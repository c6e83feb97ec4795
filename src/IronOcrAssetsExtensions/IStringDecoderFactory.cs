/*
 * Creates IStringDecoder instances through CreateDecoder.
 */
namespace IronOcr.Assets.Extensions {
	internal interface IStringDecoderFactory {
		// Methods
		IStringDecoder CreateDecoder();
	}
}
