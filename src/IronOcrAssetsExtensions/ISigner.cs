/*
 * Streaming signer: Init picks signing or verifying, Update and BlockUpdate feed bytes, then a
 * signature is generated or verified, and Reset starts again.
 */
namespace IronOcr.Assets.Extensions {
	internal interface ISigner {
		// Methods
		void Init(bool forSigning, tlpzcq parameters);
		void Update(byte input);
		void BlockUpdate(byte[] input, int offset, int length);
		byte[] GenerateSignature();
		bool VerifySignature(byte[] signature);
		void Reset();
		// Properties
		string AlgorithmName { get; }
	}
}
