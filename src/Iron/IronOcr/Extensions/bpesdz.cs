/*
 * Turns text or bytes into a processed byte array with a padded block cipher, and back again. The
 * string entry points take UTF-8 text and emit Base64 or the output of a supplied bpesfi encoder.
 * The reverse entry points decode their input first and then turn the bytes back into UTF-8 text.
 * Every public method funnels into Process, and they differ only by the flag taken from whether
 * bpeusp.vskuhm returns nonzero.
 */
using System;
using System.Text;

namespace IronOcr.Extensions
{
    internal sealed class bpesdz
    {
        private readonly Encoding textEncoding;

        private readonly bpesjb blockCipher;

        /// <summary>
        /// Rebuilt on every Process call, so it only ever holds the cipher from the latest call.
        /// </summary>
        private bpeskk bufferedCipher;

        private bpeskj padding;

        public bpesdz()
        {
            blockCipher = new bpesko();
            padding = new bpeskl();
            textEncoding = Encoding.UTF8;
        }

        public string nxraal(string plainText, byte[] key)
        {
            return Convert.ToBase64String(
                Process(bpeusp.vskuhm(0) != 0,
                    textEncoding.GetBytes(plainText), key));
        }

        public string nxraam(string plainText, byte[] key, bpesfi encoder)
        {
            return encoder.ydwkev(Process(bpeusp.vskuhm(0) != 0,
                textEncoding.GetBytes(plainText), key));
        }

        public byte[] nxraan(byte[] data, byte[] key)
        {
            return Process(bpeusp.vskuhm(0) != 0, data, key);
        }

        public string nxraao(string cipherText, byte[] key)
        {
            byte[] array =
                Process(bpeusp.vskuhm(2) != 0, Convert.FromBase64String(cipherText), key);
            return textEncoding.GetString(array, bpeusp.vskuhm(2), array.Length);
        }

        public string nxraap(string cipherText, byte[] key, bpesfi encoder)
        {
            byte[] array =
                Process(bpeusp.vskuhm(2) != 0, encoder.ydwkeu(cipherText), key);
            return textEncoding.GetString(array, bpeusp.vskuhm(2), array.Length);
        }

        public byte[] nxraaq(byte[] data, byte[] key)
        {
            return Process(bpeusp.vskuhm(2) != 0, data, key);
        }

        /// <summary>
        /// Builds a fresh bpeskk around the shared block cipher, adding the padding when it is set,
        /// and initializes it with the flag and the key wrapped in bpesjz. It then runs the whole
        /// buffer in one call. Any bpesiy failure surfaces as an InvalidOperationException that
        /// keeps only the message.
        /// </summary>
        private byte[] Process(bool forEncryption, byte[] data, byte[] key)
        {
            try
            {
                bufferedCipher = padding != null
                    ? new bpeskk(blockCipher, padding)
                    : new bpeskk(blockCipher);
                bufferedCipher.qoyhph(forEncryption, new bpesjz(key));
                return bufferedCipher.qoyhpr(data);
            }
            catch (bpesiy ex)
            {
                throw new InvalidOperationException(ex.Message);
            }
        }
    }
}
