using System.Collections.Generic;
using System.Diagnostics;
using System.Text;

namespace IronOcr.Extensions
{
    /// <summary>
    /// Static class for IronOcr TrieDictionary data operations.
    /// </summary>
    internal static partial class TrieDictHelper
    {
        /// <summary>
        /// Collects the extension names of the dictionaries that match the data.
        /// </summary>
        /// <param name="dicts">The dictionaries to test.</param>
        /// <param name="data">The binary data.</param>
        /// <param name="findAll">When false, the search stops at the first matching dictionary.</param>
        /// <returns>The extension names found.</returns>
        public static List<string> GetMatches(this List<TrieDict> dicts, byte[] data, bool findAll = false)
        {
            var matches = new List<string>(NumericTable.GetInt32(5));

            foreach (var dict in dicts)
            {
                if (!dict.IsMatch(data)) continue;
                matches.AddRange(dict.ExtensionNames);
                if (!findAll) break;
            }

            return matches;
        }

        /// <summary>
        /// Converts a string value to an extension.
        /// </summary>
        /// <param name="value">A string representing the value.</param>
        /// <returns>A string equal to the extension.</returns>
        [System.Obsolete]
        public static string ToExtension(this string value)
        {
            return DetectDocType.ResolveExtension(value);
        }

        /// <summary>
        /// Saves a list of magic header data into an optimized data structure.
        /// </summary>
        /// <param name="dict">The cache instance values.</param>
        /// <param name="headers">List of DataBlob to be added in new format.</param>
        public static void AddHeaders(this TrieNodeDict dict, IList<MagicHeader> headers)
        {
            foreach (var header in headers) 
                dict.Add(header);
        }

        private static MagicSegment CreateSegment(string[] parts, int start, int count)
        {
            return new MagicSegment { Offset = start, Length = count, Value = Encoding.ASCII.GetString(HexToBytes(string.Join("", parts, start, count))) };
        }

        [DebuggerStepThrough]
        private static string Repeat(string text, int count, char separator)
        {
            var sb = new StringBuilder(count);
            var i = NumericTable.GetInt32(2);
            while (i < count)
            {
                sb.Append(text).Append(separator);
                i += NumericTable.GetInt32(0);
            }
            return sb.ToString();
        }
    }
}
