/*
 * Block cipher contract: Init sets the direction and parameters, ProcessBlock moves
 * GetBlockSize-sized blocks between buffers, and Reset restarts the cipher.
 */
namespace IronOcr.Assets.Extensions {
	internal interface IBlockCipher {
		string AlgorithmName { get; }
		void Init(bool forEncryption, tlpzcq parameters);
		int GetBlockSize();
		bool IsPartialBlockOkay { get; }
		int ProcessBlock(byte[] input, int inputOffset, byte[] output, int outputOffset);
		void Reset();

	}
}
