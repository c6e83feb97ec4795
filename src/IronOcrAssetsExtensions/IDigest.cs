/*
 * Digest contract: bytes go in through Update or BlockUpdate, DoFinal writes the result at an
 * offset, and Reset starts over.
 */
namespace IronOcr.Assets.Extensions {
	internal interface IDigest {
		// Methods
		int GetDigestSize();
		int GetByteLength();
		void Update(byte input);
		void BlockUpdate(byte[] input, int offset, int length);
		int DoFinal(byte[] output, int offset);
		void Reset();
		
		// Properties
		string AlgorithmName { get; }
	}
}
