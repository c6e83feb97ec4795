/*
 * Recovers text by XOR-ing its characters with bytes of a key stored as an embedded resource in
 * the executing assembly. Decrypt forwards to the single KeyStore instance. KeyStore's static
 * constructor first wraps GetResourceName in a StringSource delegate and then builds that
 * instance, so the resource name is ready before the instance constructor opens the stream.
 * GetResourceName rebuilds the name by XOR-ing characters of a table string with a computed value.
 */
using System.Security.Cryptography;
using System.Resources;
using System.Reflection;

namespace IronOcr.Extensions
{
    internal sealed class StringDecryptor
    {
        public static string Decrypt(string text, int key)
        {
            return StringDecryptor.KeyStore.Instance.Decrypt(text, key);
        }
        public static string GetResourceName()
        {
            char[] chars = StringTable.Get("", 63434).ToCharArray();
            int index = chars.Length;
            while ((index = index - ((~((IntTable.Get(2431) + IntTable.Get(2432) ^ IntTable.Get(2433)) - IntTable.Get(2434) ^ IntTable.Get(2435)) >> IntTable.Get(6) ^ IntTable.Get(2436)) + IntTable.Get(2437) - IntTable.Get(2438) + IntTable.Get(2439) - IntTable.Get(2440))) >= ~-IntTable.Get(0))
            {
                chars[index] = (char)(chars[index] ^ -(-((~(IntTable.Get(2426) - IntTable.Get(2427)) ^ IntTable.Get(2428)) - IntTable.Get(2429) >> IntTable.Get(11)) + IntTable.Get(2430)));
            }
            return new string(chars);
        }
        /// <summary>
        /// Holds the key bytes, read once when the static Instance is created and then reused for
        /// every Decrypt call.
        /// </summary>
        private sealed class KeyStore
        {
            private static readonly StringDecryptor.StringSource ResourceNameSource;
            public static readonly StringDecryptor.KeyStore Instance;
            private byte[] keyBytes;
            static KeyStore()
            {
                ResourceNameSource = new StringDecryptor.StringSource(StringDecryptor.GetResourceName);
                Instance = new StringDecryptor.KeyStore();
            }
            private KeyStore()
            {
                // The stream is looked up by the name that the StringSource delegate returns, so
                // the name must resolve before any key can be loaded.
                System.IO.Stream stream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(ResourceNameSource.Invoke());
                int state;
                if (stream != null)
                {
                    state = (-(IntTable.Get(2441) ^ IntTable.Get(2442)) - IntTable.Get(2443) >> IntTable.Get(11) ^ IntTable.Get(2444)) + IntTable.Get(2445) >> IntTable.Get(0);
                }
                else
                {
                    state = ~-((-(IntTable.Get(2446) - IntTable.Get(2447) ^ IntTable.Get(2448)) + IntTable.Get(2449) ^ IntTable.Get(2450)) + IntTable.Get(2451)) >> IntTable.Get(7);
                }
                // Only a zero state allocates keyBytes and fills it from the stream; otherwise
                // keyBytes stays null.
                if (state == 0)
                {
                    keyBytes = new byte[-(~(-IntTable.Get(2452) + IntTable.Get(2453)) + IntTable.Get(2454) ^ IntTable.Get(2455))];
                    // Reads into keyBytes in one call, starting at a computed offset and asking
                    // for up to the whole array length.
                    stream.Read(keyBytes, ~(~(~IntTable.Get(2456) ^ IntTable.Get(2457)) - IntTable.Get(2458)) ^ IntTable.Get(2459), keyBytes.Length);
                }
            }
            /// <summary>
            /// Each visited character is XOR-ed with one key byte picked by masking key, OR-ed with
            /// key itself, so every character of a string uses the same value.
            /// </summary>
            public string Decrypt(string text, int key)
            {
                int index = text.Length;
                char[] chars = text.ToCharArray();
                while ((index = index - -~-(~(-(IntTable.Get(2465) + IntTable.Get(2466)) - IntTable.Get(2467)) + IntTable.Get(2468) << IntTable.Get(8) >> IntTable.Get(11))) >= ~-(~IntTable.Get(2469) ^ IntTable.Get(2470)) + IntTable.Get(2471))
                {
                    chars[index] = (char)(chars[index] ^ (keyBytes[key & ((~IntTable.Get(2460) - IntTable.Get(2461) << IntTable.Get(11) ^ IntTable.Get(2462)) - IntTable.Get(2463) ^ IntTable.Get(2464))] | key));
                }
                return new string(chars);
            }
        }
        /// <summary>
        /// Lets the static constructor hold GetResourceName as a deferred call that the instance
        /// constructor invokes to get the resource name.
        /// </summary>
        private delegate string StringSource();
    }
}
