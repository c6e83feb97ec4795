/*
 * Buffered cipher contract: Init sets the direction and parameters, the ProcessByte and
 * ProcessBytes overloads feed input, the DoFinal overloads finish the run, and Reset clears state
 * between uses.
 */
namespace IronOcr.Assets.Extensions {
	internal interface IBufferedCipher {
		
		// Methods
		void Init(bool forEncryption, tlpzcq parameters);
		int GetBlockSize();
		/// <summary>
		/// GetOutputSize and GetUpdateOutputSize let callers size their arrays before the
		/// int-returning overloads write into them at outputOffset.
		/// </summary>
		int GetOutputSize(int inputLength);
		int GetUpdateOutputSize(int inputLength);
		byte[] ProcessByte(byte input);
		int ProcessByte(byte input, byte[] output, int outputOffset);
		byte[] ProcessBytes(byte[] input);
		byte[] ProcessBytes(byte[] input, int inputOffset, int length);
		int ProcessBytes(byte[] input, byte[] output, int outputOffset);
		int ProcessBytes(byte[] input, int inputOffset, int length, byte[] output, int outputOffset);
		byte[] DoFinal();
		byte[] DoFinal(byte[] input);
		byte[] DoFinal(byte[] input, int inputOffset, int length);
		int DoFinal(byte[] output, int outputOffset);
		int DoFinal(byte[] input, byte[] output, int outputOffset);
		int DoFinal(byte[] input, int inputOffset, int length, byte[] output, int outputOffset);
		void Reset();
		
		// Properties
		string AlgorithmName { get; }
	}
}
