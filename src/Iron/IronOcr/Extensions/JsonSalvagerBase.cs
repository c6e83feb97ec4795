using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace IronOcr.Extensions
{
    /// <summary>
    /// Provides base functionality for implementing a JSON salvager.
    /// </summary>
    internal abstract class JsonSalvagerBase
    {
        /// <summary>
        /// Array containing registered salvagers.
        /// </summary>
        private static readonly JsonSalvagerBase[] Salvagers;
        /// <summary>
        /// Regular expression a string or string segment is matched
        /// against.
        /// </summary>
        private static readonly Regex MatchPattern;
        /// <summary>
        /// Regular expression separating the pairs of a query string.
        /// </summary>
        private static readonly Regex PairSeparator;
        /// <summary>
        /// Regular expression separating the key of a pair from its value.
        /// </summary>
        private static readonly Regex KeyValueSeparator;

        /// <summary>
        /// Extracts a value starting at the specified position.
        /// </summary>
        /// <param name="cursor">
        /// Running character index of the source string.
        /// </param>
        /// <returns>
        /// The extracted <see cref="ValueResult"/>, or <c>null</c> if this
        /// salvager cannot extract a value.
        /// </returns>
        public abstract ValueResult TrySalvage(JsonCursor cursor);
        /// <summary>
        /// Offers the specified position to every registered salvager and
        /// returns the first result obtained.
        /// </summary>
        /// <param name="cursor">
        /// Running character index of the source string.
        /// </param>
        /// <returns>
        /// Result of the first salvager that extracted a value, or an empty
        /// result at the current index.
        /// </returns>
        public static ValueResult Salvage(JsonCursor cursor)
        {
            JsonSalvagerBase[] j = Salvagers;
            for (int i = 0; i < j.Length; i += 1)
            {
                JsonSalvagerBase s = j[i];
                var result = s.TrySalvage(cursor);
                if (result != null)
                {
                    return result;
                }
            }
            return new NoValueResult(cursor.Index, null);
        }
        /// <summary>
        /// Appends a line break and the specified string to the builder if
        /// the string is not <c>null</c>.
        /// </summary>
        /// <param name="value">String to append.</param>
        /// <param name="builder">String builder to append to.</param>
        protected static void AppendOnNewLine(string value, StringBuilder builder)
        {
            if (value != null)
            {
                builder.Append('\n');
                builder.Append(value);
            }
        }
        /// <summary>
        /// Appends each of the specified strings to the builder, each
        /// preceded by a line break.
        /// </summary>
        /// <param name="values">Strings to append.</param>
        /// <param name="builder">String builder to append to.</param>
        protected static void AppendLines(string[] values, StringBuilder builder)
        {
            if (values == null)
            {
                return;
            }
            for (int i = 0; i < values.Length; i += 1)
            {
                builder.Append('\n');
                builder.Append(values[i]);
            }
        }
        /// <summary>
        /// Wraps a string in a single-element array.
        /// </summary>
        /// <param name="value">String to wrap.</param>
        /// <returns>
        /// An array holding the string, or <c>null</c> if the string is
        /// <c>null</c>.
        /// </returns>
        protected static string[] WrapInArray(string value)
        {
            if (value != null)
            {
                var result = new string[1];
                result[0] = value;
                return result;
            }
            return null;
        }
        /// <summary>
        /// Removes backslash escapes from the specified string.
        /// </summary>
        /// <param name="value">String to unescape.</param>
        /// <returns>The unescaped string.</returns>
        protected static string Unescape(string value)
        {
            if (value == null)
            {
                return value;
            }
            int first = value.IndexOf('\\');
            if (first < 0)
            {
                return value;
            }
            int length = value.Length;
            var builder = new StringBuilder(length - 1);
            bool escaped = false;
            builder.Append(value.ToCharArray(), 0, first);
            for (int i = first; i < length; i += 1)
            {
                char c = value[i];
                if (escaped || c != '\\')
                {
                    builder.Append(c);
                    escaped = false;
                }
                else
                {
                    escaped = true;
                }
            }
            return builder.ToString();
        }
        /// <summary>
        /// Obtains the numeric value of a hexadecimal digit, or -1 if the
        /// character is not a hexadecimal digit.
        /// </summary>
        /// <param name="c">Character to process.</param>
        /// <returns>The numeric value of the character.</returns>
        protected static int HexDigitValue(char c)
        {
            if (c >= '0' && c <= '9')
            {
                return c - '0';
            }
            if (c >= 'A' && c <= 'F')
            {
                return 10 + (c - 'A');
            }
            if (c >= 'a' && c <= 'f')
            {
                return 10 + (c - 'a');
            }
            return -1;
        }
        /// <summary>
        /// Determines whether the entire string matches the pattern.
        /// </summary>
        /// <param name="value">String to check.</param>
        /// <param name="length">
        /// Expected length of the string.
        /// </param>
        /// <returns>
        /// Value indicating whether the string has the expected, non-zero
        /// length and matches the pattern.
        /// </returns>
        internal static bool MatchesWhole(string value, int length)
        {
            if (value == null)
            {
                return false;
            }
            if (length > 0 && length == value.Length)
            {
                return MatchPattern.Match(value).Success;
            }
            return false;
        }
        /// <summary>
        /// Determines whether a segment of the string matches the pattern.
        /// </summary>
        /// <param name="value">Input string.</param>
        /// <param name="start">
        /// Position of the first character of the segment.
        /// </param>
        /// <param name="length">
        /// Length of the segment.
        /// </param>
        /// <returns>
        /// Value indicating whether the segment lies within the string and
        /// matches the pattern.
        /// </returns>
        internal static bool MatchesSegment(string value, int start, int length)
        {
            if (value == null)
            {
                return false;
            }
            if (length > 0 && value.Length >= start + length)
            {
                return MatchPattern.Match(value, start, length).Success;
            }
            return false;
        }
        /// <summary>
        /// Parses the query part of the specified string into key/value
        /// pairs.
        /// </summary>
        /// <param name="value">String holding the query.</param>
        /// <returns>
        /// The parsed pairs, or <c>null</c> if the string has no query.
        /// </returns>
        internal static IDictionary<string, string> ParseQuery(string value)
        {
            int start = value.IndexOf('?');
            if (start < 0)
            {
                return null;
            }
            var pairs = new Dictionary<string, string>();
            string[] parts = PairSeparator.Split(value.Substring(start + 1));
            for (int i = 0; i < parts.Length; i += 1)
            {
                string part = parts[i];
                ParsePair(part, pairs);
            }
            return pairs;
        }
        /// <summary>
        /// Parses a single key/value pair and adds it to the dictionary.
        /// </summary>
        /// <param name="pair">Pair to parse.</param>
        /// <param name="pairs">Dictionary receiving the pair.</param>
        private static void ParsePair(string pair, IDictionary<string, string> pairs)
        {
            string[] parts = KeyValueSeparator.Split(pair, 2);
            if (parts.Length != 2)
            {
                return;
            }
            string key = parts[0];
            string value = parts[1];
            try
            {
                value = UrlDecode(value);
                pairs[key] = value;
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException("Unable to decode the query parameter.", ex);
            }
            pairs[key] = value;
        }
        /// <summary>
        /// Collects the segments that follow each occurrence of a marker and
        /// end at an unescaped separator.
        /// </summary>
        /// <param name="marker">Marker preceding each segment.</param>
        /// <param name="source">String to search.</param>
        /// <param name="separator">Character ending a segment.</param>
        /// <param name="trim">Whether to trim each segment.</param>
        /// <returns>
        /// The unescaped, non-empty segments, or <c>null</c> if none were
        /// found.
        /// </returns>
        internal static string[] ExtractSegments(string marker, string source, char separator, bool trim)
        {
            IList<string> segments = null;
            int position = 0;
            int length = source.Length;
            while (position < length)
            {
                position = source.IndexOf(marker, position);
                if (position < 0)
                {
                    break;
                }
                position += marker.Length;
                int segmentStart = position;
                bool done = false;
                while (!done)
                {
                    position = source.IndexOf(separator, position);
                    if (position < 0)
                    {
                        position = source.Length;
                        done = true;
                    }
                    else if (CountPrecedingBackslashes(source, position) % 2 != 0)
                    {
                        position += 1;
                    }
                    else
                    {
                        if (segments == null)
                        {
                            segments = new List<string>();
                        }
                        string segment = Unescape(source.Substring(segmentStart, position - segmentStart));
                        if (trim)
                        {
                            segment = segment.Trim();
                        }
                        if (!string.IsNullOrEmpty(segment))
                        {
                            segments.Add(segment);
                        }
                        position += 1;
                        done = true;
                    }
                }
            }
            if (segments == null || segments.Count == 0)
            {
                return null;
            }
            return CollectionHelper.ToArray(segments);
        }
        /// <summary>
        /// Counts the backslashes directly preceding the specified position.
        /// </summary>
        /// <param name="value">String to inspect.</param>
        /// <param name="index">Position to count back from.</param>
        /// <returns>The number of preceding backslashes.</returns>
        private static int CountPrecedingBackslashes(string value, int index)
        {
            int count = 0;
            for (int i = index - 1; i >= 0; i -= 1)
            {
                if (value[i] != '\\')
                {
                    break;
                }
                count += 1;
            }
            return count;
        }
        /// <summary>
        /// Returns the first segment found by
        /// <see cref="ExtractSegments"/>.
        /// </summary>
        /// <param name="marker">Marker preceding each segment.</param>
        /// <param name="source">String to search.</param>
        /// <param name="separator">Character ending a segment.</param>
        /// <param name="trim">Whether to trim the segment.</param>
        /// <returns>The first segment, or <c>null</c> if none was found.</returns>
        internal static string ExtractFirstSegment(string marker, string source, char separator, bool trim)
        {
            string[] segments = ExtractSegments(marker, source, separator, trim);
            if (segments != null)
            {
                return segments[0];
            }
            return null;
        }
        /// <summary>
        /// Decodes a percent-encoded string, turning <c>+</c> into a space.
        /// </summary>
        /// <param name="value">String to decode.</param>
        /// <returns>The decoded string.</returns>
        protected static string UrlDecode(string value)
        {
            if (value == null)
            {
                return null;
            }
            char[] chars = value.ToCharArray();
            int first = IndexOfEncodedChar(chars);
            if (first < 0)
            {
                return value;
            }
            int length = chars.Length;
            var builder = new StringBuilder(Math.Max(0, length - 2));
            builder.Append(chars, 0, first);
            for (int i = first; i < length; i += 1)
            {
                char c = chars[i];
                if (c == '+')
                {
                    builder.Append(' ');
                }
                else if (c == '%')
                {
                    if (i >= length - 2)
                    {
                        builder.Append('%');
                        continue;
                    }
                    int high = HexDigitValue(chars[i += 1]);
                    int low = HexDigitValue(chars[i += 1]);
                    if (high < 0 || low < 0)
                    {
                        builder.Append('%');
                        builder.Append(chars[i - 1]);
                        builder.Append(chars[i]);
                    }
                    else
                    {
                        builder.Append((char)((high << 4) + low));
                    }
                }
                else
                {
                    builder.Append(c);
                }
            }
            return builder.ToString();
        }
        /// <summary>
        /// Finds the first character that needs decoding.
        /// </summary>
        /// <param name="chars">Characters to search.</param>
        /// <returns>
        /// Index of the first <c>+</c> or <c>%</c>, or -1 if there is none.
        /// </returns>
        private static int IndexOfEncodedChar(char[] chars)
        {
            int length = chars.Length;
            for (int i = 0; i < length; i += 1)
            {
                char c = chars[i];
                if (c == '+' || c == '%')
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Initializes a new instance of the
        /// <see cref="JsonSalvagerBase"/> class.
        /// </summary>
        protected JsonSalvagerBase()
        {
        }
        /// <summary>
        /// Initializes the static <see cref="JsonSalvagerBase"/> class.
        /// </summary>
        static JsonSalvagerBase()
        {
            var salvagers = new JsonSalvagerBase[20];
            salvagers[0] = new ValueSalvager01();
            salvagers[1] = new ValueSalvager02();
            salvagers[2] = new ValueSalvager03();
            salvagers[3] = new ValueSalvager04();
            salvagers[4] = new ValueSalvager05();
            salvagers[5] = new ValueSalvager06();
            salvagers[6] = new ValueSalvager07();
            salvagers[7] = new ValueSalvager08();
            salvagers[8] = new ValueSalvager09();
            salvagers[9] = new ValueSalvager10();
            salvagers[10] = new ValueSalvager11();
            salvagers[11] = new ValueSalvager12();
            salvagers[12] = new ValueSalvager13();
            salvagers[13] = new ValueSalvager14();
            salvagers[14] = new ValueSalvager15();
            salvagers[15] = new ValueSalvager16();
            salvagers[16] = new ValueSalvager17();
            salvagers[17] = new ValueSalvager18();
            salvagers[18] = new ValueSalvager19();
            salvagers[19] = new ValueSalvager20();
            Salvagers = salvagers;
            PairSeparator = new Regex(
                "&",
                RegexOptions.Compiled);
            MatchPattern = new Regex("/\\*.*?\\*/|//[^\n]*?\n", RegexOptions.Compiled);
            KeyValueSeparator = new Regex("=",
                RegexOptions.Compiled);
        }
    }
}
