/*
 * Wraps a block-cipher library in string-in, string-out helpers. DeriveKey stretches a UTF-8
 * password and an encoded salt into an encoded key, and CreateRandomKey fills a byte array from a
 * secure random source. Encrypt and Decrypt both get a padded, chained cipher from CreateCipher
 * and run it in one DoFinal call. Keys, salts, IVs and ciphertext travel as text through
 * ByteEncoder, while plaintext goes through UTF-8, so a key from DeriveKey or CreateRandomKey can
 * be passed straight to Encrypt or Decrypt.
 */
using System.Security.Cryptography;
using System.Text;

namespace IronOcr.Extensions
{
	internal sealed class CryptoHelper
    {
        public static string DeriveKey(string password, string salt)
        {
            byte[] passwordBytes = System.Text.Encoding.UTF8.GetBytes(password);
            HashDigest digest = new HashDigest();
            KeyDerivationGenerator generator = new KeyDerivationGenerator(digest);
            generator.Init(passwordBytes, ByteEncoder.Decode(salt), IntTable.Get(64));
            // The requested key length is the digest size multiplied by a table value, so the
            // derived key's length follows the digest in use.
            return ByteEncoder.Encode(((KeyParameter)generator.DeriveParameters(digest.GetDigestSize() * IntTable.Get(9))).GetKey());
        }
        public static string Decrypt(string cipherText, string key, string iv)
        {
            byte[] plainBytes = CreateCipher(IntTable.Get(1) != 0, key, iv).DoFinal(ByteEncoder.Decode(cipherText));
            return System.Text.Encoding.UTF8.GetString(plainBytes, IntTable.Get(1), plainBytes.Length);
        }
        public static string Encrypt(string plainText, string key, string iv)
        {
            return ByteEncoder.Encode(CreateCipher(IntTable.Get(0) != 0, key, iv).DoFinal(System.Text.Encoding.UTF8.GetBytes(plainText)));
        }
        public static string CreateRandomKey(int length)
        {
            byte[] bytes = new byte[length];
            SecureRandomSource.GetInstance(StringTable.Get("", 58660), IntTable.Get(0) != 0).NextBytes(bytes);
            return ByteEncoder.Encode(bytes);
        }
        /// <summary>
        /// Builds a new cipher on every call, so no cipher state is shared between Encrypt and
        /// Decrypt calls.
        /// </summary>
        private static IBufferedCipher CreateCipher(bool forEncryption, string key, string iv)
        {
            PaddedBufferedCipher cipher = new PaddedBufferedCipher(new ChainedBlockCipher(new CipherEngine()), new BlockPadding());
            KeyParameter keyParameter = new KeyParameter(ByteEncoder.Decode(key));
            ICipherParameters parameters;
            // When iv is null or shorter than the table threshold, the cipher is initialised with
            // the key alone and no IV.
            if (iv != null && iv.Length >= IntTable.Get(0))
            {
                parameters = new KeyWithIV(keyParameter, ByteEncoder.Decode(iv));
            }
            else
            {
                parameters = keyParameter;
            }
            cipher.Init(forEncryption, parameters);
            return cipher;
        }
    }
}
