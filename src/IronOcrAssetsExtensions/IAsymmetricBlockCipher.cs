/*
 * Init sets the direction and the parameters; ProcessBlock then turns a byte range into a new
 * array.
 */
namespace IronOcr.Assets.Extensions {
	internal interface IAsymmetricBlockCipher {
		// Methods
		void Init(bool forEncryption, tlpzcq parameters);
		int GetInputBlockSize();
		int GetOutputBlockSize();
		byte[] ProcessBlock(byte[] input, int offset, int length);
	}
}
