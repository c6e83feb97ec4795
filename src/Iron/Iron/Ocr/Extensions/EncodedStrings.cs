/*
 * Reads every length-prefixed string from an embedded resource into a dictionary on first use, and
 * Get returns them by integer key. Each key is derived from the byte position where its string
 * starts, so callers' fixed numbers match only while the resource layout stays the same.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Iron.Ocr.Extensions;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Strings stored in an embedded resource.
    /// </summary>
    internal sealed class EncodedStrings
    {
        public static string Get(int key)
        {
            return StringTable.Instance.Lookup(key);
        }

        public static string DecodeResourceName(int salt)
        {
            char[] chars = "ðÍ÷È".ToCharArray();
            int index = chars.Length;
            while (--index >= 0)
            {
                // With salt 0, as StringTable passes, each character is XORed with 157 alone.
                chars[index] = (char)(chars[index] ^ 157 ^ salt);
            }
            return new string(chars);
        }

        private sealed class StringTable
        {
            private const int KeyOffset = 81;
            private const int KeyMask = 20084;

            /// <summary>
            /// Stays above Instance because the constructor calls this delegate during static
            /// initialization.
            /// </summary>
            private static readonly ResourceNameDecoder NameDecoder = DecodeResourceName;
            public static readonly StringTable Instance = new StringTable();

            private Dictionary<int, string> entries;

            private StringTable()
            {
                MemoryStream stream = rdlfrs.ifhtpd(typeof(StringTable).GetTypeInfo().Assembly.GetManifestResourceStream(NameDecoder(0)));
                long length = stream.Length;
                entries = new Dictionary<int, string>();
                BinaryReader reader = new BinaryReader(stream);
                while (stream.Position < length)
                {
                    // The key is (position + 81) XOR 20084, taken before ReadString advances the
                    // stream, so the string at position 0 gets key 20005. Distinct positions give
                    // distinct keys, so Add never sees a duplicate.
                    entries.Add(unchecked(((int)stream.Position + KeyOffset) ^ KeyMask), reader.ReadString());
                }
            }

            public string Lookup(int key)
            {
                // An unknown key throws KeyNotFoundException.
                return entries[key];
            }
        }

        private delegate string ResourceNameDecoder(int salt);
    }
}
