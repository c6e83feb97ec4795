/*
 * Restores strings by XORing their characters with bytes from an embedded resource. The nested
 * Decoder's static constructor sets the resource-name delegate before it creates the single
 * instance, because that instance's constructor calls the delegate to open the resource. The
 * public static Decode only forwards to that instance.
 */
using System.IO;
using System.Reflection;

namespace IronOcr.Extensions
{
    internal sealed class ResourceStringDecoder
    {
        private delegate string ResourceNameProvider();

        private sealed class Decoder
        {
            private static readonly ResourceNameProvider resourceNameProvider;

            public static readonly Decoder Instance;

            private byte[] key;

            static Decoder()
            {
                resourceNameProvider = GetResourceName;
                Instance = new Decoder();
            }

            private Decoder()
            {
                Stream manifestResourceStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceNameProvider());
                // When the resource is absent, the key stays null.
                if (manifestResourceStream == null)
                {
                    return;
                }
                key = new byte[manifestResourceStream.Length];
                manifestResourceStream.Read(key, 0, key.Length);
            }

            public string Decode(string text, int seed)
            {
                char[] array = text.ToCharArray();
                int i = text.Length;
                while ((i -= ~-(~~-ugszaq.ydkbom(2212) - ugszaq.ydkbom(2213))) >= (-~((ugszaq.ydkbom(2214) ^ ugszaq.ydkbom(2215)) - ugszaq.ydkbom(2216)) ^ ugszaq.ydkbom(2217)))
                {
                    // The key index is the seed masked by a computed value and does not depend on
                    // i, so every visited character is XORed with the same value.
                    array[i] = (char)(array[i] ^ (key[seed & (-ugszaq.ydkbom(2209) + ugszaq.ydkbom(2210) - ugszaq.ydkbom(2211))] | seed));
                }
                return new string(array);
            }
        }

        public static string Decode(string text, int seed)
        {
            return Decoder.Instance.Decode(text, seed);
        }

        public static string GetResourceName()
        {
            char[] array = ugszat.ydkbow("냲뉚냼냽ꪌﳖ", 56652).ToCharArray();
            for (int num = array.Length - 1; num >= 0; num--)
            {
                // Every character, from last to first, is XORed with one constant built only from
                // bit operations on 48, which yields the resource name.
                array[num] = (char)(array[num] ^ (char)(-(~(~(~-~-48 & -~~48) - -(48 & -48) ^ -~48) & -~-48) + (~~48 | -48)));
            }
            return new string(array);
        }
    }
}
