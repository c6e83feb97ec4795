/*
 * Restores strings by XORing each character with a key byte that is read once from an embedded
 * resource. The static Decrypt forwards to the KeyTable singleton. KeyTable's static constructor
 * binds GetResourceName first and only then builds Instance, because the constructor needs the
 * resource name to load the key. Each call copies the input into a char array, rewrites it in
 * place and returns a new string.
 */
using System.IO;
using System.Reflection;
namespace IronOcr.Assets.Extensions
{
    internal sealed class StringDecryptor
    {
        private delegate string ResourceNameProvider();

        private sealed class KeyTable
        {
            private static readonly ResourceNameProvider resourceNameProvider;
            public static readonly KeyTable Instance;
            private byte[] key;
            static KeyTable()
            {
                // This must be assigned before Instance is created, because the private
                // constructor calls it to locate the resource.
                resourceNameProvider = GetResourceName;
                Instance = new KeyTable();
            }

            private KeyTable()
            {
                Stream manifestResourceStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceNameProvider());
                // If no resource has that name, the stream is null and key stays null.
                if (manifestResourceStream != null)
                {
                    // The key length and the read offset below are both computed from
                    // tlqbmv.cxgscu results.
                    this.key = new byte[~(~(-(~-tlqbmv.cxgscu(2181) - tlqbmv.cxgscu(2182)) + tlqbmv.cxgscu(2183)) ^ tlqbmv.cxgscu(2184)) ^ tlqbmv.cxgscu(2185)];
                    manifestResourceStream.Read(this.key, -(~(tlqbmv.cxgscu(2186) ^ tlqbmv.cxgscu(2187)) >> tlqbmv.cxgscu(20) ^ tlqbmv.cxgscu(2188)), this.key.Length);
                }
            }
            public string Decrypt(string text, int seed)
            {
                int index = text.Length;
                char[] chars = text.ToCharArray();
                // Walks the indices downward from the end, with the step and the lower bound
                // computed from tlqbmv.cxgscu.
                while ((index -= ~-(~~-tlqbmv.cxgscu(2192) - tlqbmv.cxgscu(2193))) >= (-~((tlqbmv.cxgscu(2194) ^ tlqbmv.cxgscu(2195)) - tlqbmv.cxgscu(2196)) ^ tlqbmv.cxgscu(2197)))
                {
                    // The key is indexed by seed masked with a computed value, and that byte is
                    // ORed with seed before it is XORed into the character.
                    chars[index] = (char)(chars[index] ^ (this.key[seed & -tlqbmv.cxgscu(2189) + tlqbmv.cxgscu(2190) - tlqbmv.cxgscu(2191)] | seed));
                }
                return new string(chars);
            }
        }
        public StringDecryptor()
        {
        }
        public static string Decrypt(string text, int seed)
        {
            return KeyTable.Instance.Decrypt(text, seed);
        }
        public static string GetResourceName()
        {
            // Builds the resource name at run time from an encoded literal, then XORs each
            // character with a fixed computed mask.
            char[] chars = tlqbmy.cxgscu("\uEB13\uEB03\uEB25\uEB3C", 60269).ToCharArray();
            int index = chars.Length;
            while ((index -= ~tlqbmv.cxgscu(2174) >> tlqbmv.cxgscu(32)) >= ((tlqbmv.cxgscu(2175) ^ tlqbmv.cxgscu(2176)) + tlqbmv.cxgscu(2177) - tlqbmv.cxgscu(2178) >> tlqbmv.cxgscu(0)))
            {
                chars[index] = (char)(chars[index] ^ ~(-(tlqbmv.cxgscu(2171) + tlqbmv.cxgscu(2172)) ^ tlqbmv.cxgscu(2173)));
            }
            return new string(chars);
        }
    }
}
