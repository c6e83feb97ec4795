/*
 * Serves strings by numeric id from a manifest resource, which the nested Loader reads completely
 * in its static constructor on first use. GetString throws KeyNotFoundException for an id not in
 * the table.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;
namespace Iron.Ocr.Extensions
{
    internal sealed class StringTable
    {
        public static string GetString(int id) => Loader.Instance.Get(id);

        public static string DecodeResourceName(int key)
        {
            char[] chars = "ïÏçà".ToCharArray();
            int i = chars.Length;
            while (--i >= 0)
                chars[i] = (char)(chars[i] ^ 130 ^ key);
            return new string(chars);
        }

        private sealed class Loader
        {
            private static readonly NameDecoder resourceNameDecoder;
            public static readonly Loader Instance;
            private Dictionary<int, string> strings;

            static Loader()
            {
                resourceNameDecoder = new NameDecoder(DecodeResourceName);
                Instance = new Loader();
            }

            private Loader()
            {
                MemoryStream stream = lnabea.icigph(typeof(Loader).GetTypeInfo().Assembly.GetManifestResourceStream(resourceNameDecoder(0)));
                long length = stream.Length;
                BinaryReader reader = new BinaryReader(stream);
                strings = new Dictionary<int, string>();
                while (stream.Position < length)
                    strings.Add((int)stream.Position + 51 ^ 4416, reader.ReadString());
            }

            public string Get(int id) => strings[id];
        }

        private delegate string NameDecoder(int key);
    }
}
