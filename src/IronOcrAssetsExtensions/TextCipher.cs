/*
 * Encrypts and decrypts text and bytes with a tlpzdu built over a tlpzdy engine and tlpzdv
 * padding, keyed by wrapping the caller's key in tlpzdj. String overloads encode text as UTF-8 and
 * carry the encrypted bytes as Base64 or through a caller-supplied tlpyys. All overloads meet in
 * Process.
 */
using System;
using System.Text;

namespace IronOcr.Assets.Extensions
{
    internal sealed class TextCipher
    {
        private readonly Encoding encoding; private readonly tlpzcl engine; private tlpzdu cipher; private tlpzdt padding; public TextCipher() { engine = new tlpzdy(); padding = new tlpzdv(); encoding = Encoding.UTF8; }

        public string Encrypt(string text, byte[] key) => Convert.ToBase64String(Process(true, encoding.GetBytes(text), key));

        public string Encrypt(string text, byte[] key, tlpyys encoder) { byte[] input = encoding.GetBytes(text); byte[] output = Process(true, input, key); return encoder.vcuwjk(output); }

        public byte[] Encrypt(byte[] data, byte[] key) => Process(true, data, key);

        public string Decrypt(string text, byte[] key) { byte[] output = Process(false, Convert.FromBase64String(text), key); return encoding.GetString(output, 0, output.Length); }

        public string Decrypt(string text, byte[] key, tlpyys encoder) { byte[] input = encoder.vcuwjj(text); byte[] output = Process(false, input, key); return encoding.GetString(output, 0, output.Length); }

        public byte[] Decrypt(byte[] data, byte[] key) => Process(false, data, key);

        private byte[] Process(bool forEncryption, byte[] data, byte[] key)
        {
            try
            {
                // A new tlpzdu is built on every call and stored in the shared field, replacing
                // the previous one.
                cipher = padding == null ? new tlpzdu(engine) : new tlpzdu(engine, padding);
                cipher.yjysbu(forEncryption, new tlpzdj(key)); return cipher.yjysca(data);
            }
            catch (tlpzci exception) { throw new InvalidOperationException(exception.Message); }
        }
    }
}
