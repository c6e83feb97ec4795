/*
 * Returns strings decoded from one embedded resource, looked up by an integer key. StringTable is
 * built once, on first use. It passes the resource through ojvtzs.wdvczl and reads length-prefixed
 * strings until the end of the stream, keying each by a value derived from its starting position.
 * MapValue is a separate integer mapping that reads nothing from the table.
 */
using System.IO;
using System.Reflection;
using System.Collections.Generic;

namespace Iron.Ocr.Extensions
{
    internal sealed class EmbeddedStrings
    {
        /// <summary>
        /// The key must equal one computed while the table was built; any other value throws
        /// KeyNotFoundException.
        /// </summary>
        public static string GetString(int offset)
        {
            return StringTable.Instance.Get(offset);
        }

        /// <summary>
        /// XOR-s each character of a fixed string with 87 and key, last to first; StringTable
        /// passes key 0.
        /// </summary>
        public static string DecodeResourceName(int key)
        {
            char[] array = "\r$9\u0016 ".ToCharArray();
            int num = array.Length;
            while (--num >= 0)
            {
                array[num] = (char)(array[num] ^ 87 ^ key);
            }

            return new string(array);
        }

        public EmbeddedStrings()
        {
        }

        /// <summary>
        /// Switches on value minus 5. For example, 5 gives case 0 and returns -16, while 8 hits the
        /// absent case 3 and falls to the default -1. 13 also returns -1, through case 8, so a
        /// result of -1 does not show that the input had no case of its own.
        /// </summary>
        internal static int MapValue(int value)
        {
            int result;
            switch (value - 5)
            {
                case 0:
                    result = -16;
                    break;
                case 1:
                    result = -3;
                    break;
                case 2:
                    result = -32;
                    break;
                case 4:
                    result = -6;
                    break;
                case 5:
                    result = -4;
                    break;
                case 6:
                    result = -31;
                    break;
                case 7:
                    result = -7;
                    break;
                case 8:
                    result = -1;
                    break;
                case 11:
                    result = -26;
                    break;
                case 12:
                    result = -5;
                    break;
                case 14:
                    result = -20;
                    break;
                case 15:
                    result = -2;
                    break;
                default:
                    result = -1;
                    break;
            }

            return result;
        }

        private sealed class StringTable
        {
            static StringTable()
            {
                resourceName = DecodeResourceName;
                Instance = new StringTable();
            }

            private StringTable()
            {
                Stream manifestResourceStream = typeof(StringTable).GetTypeInfo().Assembly.GetManifestResourceStream(resourceName(0));
                MemoryStream memoryStream = ojvtzs.wdvczl(manifestResourceStream);
                long length = memoryStream.Length;
                strings = new Dictionary<int, string>();
                BinaryReader binaryReader = new BinaryReader(memoryStream);
                // The loop ends at the stream's length; a length prefix that runs past the end
                // makes ReadString throw, which fails static construction.
                while (memoryStream.Position < length)
                {
                    // Each key is the string's starting position plus 88, XOR-ed with 9744, taken
                    // before ReadString advances the stream. The first string, at position 0, gets
                    // (0 + 88) ^ 9744 = 9800. Positions differ, so Add never meets a duplicate
                    // key.
                    strings.Add(((int)memoryStream.Position + 88) ^ 9744, binaryReader.ReadString());
                }
            }

            public string Get(int offset)
            {
                return strings[offset];
            }

            private static readonly ResourceNameProvider resourceName;

            public static readonly StringTable Instance;

            private Dictionary<int, string> strings;
        }

        private delegate string ResourceNameProvider(int key);
    }
}
