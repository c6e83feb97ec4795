/*
 * Five encryption choices numbered 0 to 4; None is 0 and therefore the default.
 */
namespace IronOcr.Assets.Extensions {
	internal enum EncryptionAlgorithm {
		None = 0,
		PkzipWeak = 1,
		WinZipAes128 = 2,
		WinZipAes256 = 3,
		Unsupported = 4
	}
}
