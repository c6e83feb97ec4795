/*
 * Init picks signing or verifying; signatures come back as tlpzab arrays and are verified as
 * separate r and s values.
 */
namespace IronOcr.Assets.Extensions {
	internal interface IDsa {
		// Methods
		void Init(bool forSigning, tlpzcq parameters);
		tlpzab[] GenerateSignature(byte[] message);
		bool VerifySignature(byte[] message, tlpzab r, tlpzab s);
		// Properties
		string AlgorithmName { get; }

	}
}
