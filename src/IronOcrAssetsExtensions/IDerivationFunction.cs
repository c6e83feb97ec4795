/*
 * Init takes tlpzcd parameters; GenerateBytes and GenerateAllBytes then fill an output buffer and
 * return an int.
 */
namespace IronOcr.Assets.Extensions {
	internal interface IDerivationFunction {
		// Methods
		void Init(tlpzcd parameters);
		int GenerateBytes(byte[] output, int offset);
		int GenerateAllBytes(byte[] output);

		// Properties
		string AlgorithmName { get; }
	}
}
