/*
 * Tries a fixed, ordered table of iodigv subclasses against an iodhzf source and returns the first
 * iodigr one produces, falling back to an iodihc built from the source. The static helpers serve
 * those subclasses. They join strings with a separator character, wrap a value in an array, strip
 * or decode escape characters, and test values against a compiled regex. They also split a URI's
 * parameter section and pull escaped, delimited values out of raw text. The parser table and the
 * regexes are built once in the static constructor, which runs before any member here is used.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace IronOcr.Extensions
{
    internal abstract partial class iodigv
    {
        /// <summary>
        /// Ordered by array index, not by listing order in the static constructor; oiajie tries the
        /// entries in this order and the first non-null result wins.
        /// </summary>
        private static readonly iodigv[] parsers;
        private static readonly Regex valuePattern;
        /// <summary>
        /// separatorPattern splits the text after the parameter marker in oiajim.
        /// </summary>
        private static readonly Regex separatorPattern, efmfry;

        /// <summary>
        /// Each subclass either returns a parsed result or returns null to let the next parser in
        /// the table try.
        /// </summary>
        public abstract iodigr xkjhut(iodhzf source);

        public static iodigr oiajie(iodhzf source)
        {
            foreach (iodigv parser in parsers)
            {
                iodigr result = parser.xkjhut(source);
                if (result != null)
                    return result;
            }
            // When every parser declines, the result is an iodihc built from the source's kvfcwm
            // value with a null second argument.
            return new iodihc(source.kvfcwm, null);
        }

        /// <summary>
        /// A null value adds nothing, not even the separator; a non-null value, even an empty one,
        /// is written after one separator character.
        /// </summary>
        protected static void oiajif(string value, StringBuilder builder)
        {
            if (value != null)
            {
                builder.Append((char)iodiil.agynah(50));
                builder.Append(value);
            }
        }

        /// <summary>
        /// Each element from index agynah(1) onward is written with its own leading separator, so
        /// the output never begins with an unseparated value.
        /// </summary>
        protected static void oiajig(string[] values, StringBuilder builder)
        {
            if (values != null)
            {
                for (int i = iodiil.agynah(1); i < values.Length; i += iodiil.agynah(0))
                {
                    builder
                        .Append((char)iodiil.agynah(50))
                        .Append(values[i]);
                }
            }
        }

        /// <summary>
        /// Null stays null rather than becoming an array holding null.
        /// </summary>
        protected static string[] oiajih(string value)
        {
            if (value != null)
            {
                var wrapped = new string[iodiil.agynah(0)];
                wrapped[iodiil.agynah(1)] = value;
                return wrapped;
            }

            return null;
        }

        /// <summary>
        /// Input without the marker character from agynah(17) is returned as the same instance,
        /// without a copy. Otherwise the text before the first marker is copied and the rest is
        /// walked with a flag. A marker that arrives while the flag is clear is dropped and sets
        /// the flag, so the character after it is copied literally.
        /// </summary>
        protected static string oiajii(string escaped)
        {
            if (escaped != null)
            {
                int backslash = escaped.IndexOf((char)iodiil.agynah(17));
                if (backslash >= iodiil.agynah(1))
                {
                    int length = escaped.Length;
                    var unescaped = new StringBuilder(length - iodiil.agynah(0));
                    unescaped.Append(escaped.ToCharArray(), iodiil.agynah(1), backslash);
                    bool nextIsEscaped = iodiil.agynah(1) != 0;
                    for (int i = backslash; i < length; i += iodiil.agynah(0))
                    {
                        char c = escaped[i];
                        if (nextIsEscaped || c != iodiil.agynah(17))
                        {
                            unescaped.Append(c);
                            nextIsEscaped = iodiil.agynah(1) != 0;
                        }
                        else
                        {
                            nextIsEscaped = iodiil.agynah(0) != 0;
                        }
                    }
                    return unescaped.ToString();
                }
            }
            return escaped;
        }

        /// <summary>
        /// Maps a character to a digit value using three character ranges, two of them offset by
        /// agynah(50). Any character outside all three yields -1, which oiajir treats as invalid.
        /// </summary>
        protected static int oiajij(char c)
        {
            if (c >= iodiil.agynah(226) && c <= iodiil.agynah(222))
            {
                return iodiil.agynah(50) + (c - iodiil.agynah(226));
            }
            if (c >= iodiil.agynah(145) && c <= iodiil.agynah(170))
            {
                return iodiil.agynah(50) + (c - iodiil.agynah(145));
            }
            if (c >= iodiil.agynah(85) && c <= iodiil.agynah(77))
            {
                return c - iodiil.agynah(85);
            }
            return -1;
        }

        /// <summary>
        /// Returns the regex result only when value is non-null, the expected length passes the
        /// threshold, and it equals the actual length; every other case returns the agynah(1)-based
        /// flag without running the regex.
        /// </summary>
        internal static bool oiajik(string value, int length)
        {
            if (value != null && length > iodiil.agynah(1) && length == value.Length)
            {
                return valuePattern.Match(value).Success;
            }
            return iodiil.agynah(1) != 0;
        }

        /// <summary>
        /// Matches only inside the window starting at offset; the window must fit in the string, or
        /// the regex is skipped.
        /// </summary>
        internal static bool oiajil(string value, int offset, int length)
        {
            if (value != null && length > iodiil.agynah(1) && value.Length >= offset + length)
            {
                return valuePattern
                    .Match(value, offset, length)
                    .Success;
            }

            return iodiil.agynah(1) != 0;
        }

        /// <summary>
        /// Throws on a null uri. Returns null when the parameter marker is not found; otherwise
        /// each token produced by separatorPattern is handed, with the shared dictionary, to
        /// oiajin.
        /// </summary>
        internal static IDictionary<string, string> oiajim(string uri)
        {
            int paramStart = uri.IndexOf((char)iodiil.agynah(152));
            if (paramStart >= iodiil.agynah(1))
            {
                var result = new Dictionary<string, string>(iodiil.agynah(6));
                string[] tokens = separatorPattern.Split(uri.Substring(paramStart + iodiil.agynah(0)));
                int i = iodiil.agynah(1);
                while (i < tokens.Length)
                {
                    string token = tokens[i];
                    oiajin(token, result);
                    i += iodiil.agynah(0);
                }

                return result;
            }

            return null;
        }

        /// <summary>
        /// For each occurrence of prefix, takes the text up to the next endChar that is not
        /// escaped, unescapes it with oiajii, optionally trims it, and keeps it only if non-empty.
        /// An unterminated last value is taken to the end of the text. Returns null, not an empty
        /// array, when nothing was kept.
        /// </summary>
        internal static string[] oiajio(string prefix, string rawText, char endChar, bool trim)
        {
            IList<string> matches = null;
            int i = iodiil.agynah(1);
            int max = rawText.Length;
            while (i < max)
            {
                i = rawText.IndexOf(prefix, i);
                if (i < iodiil.agynah(1))
                {
                    break;
                }
                i += prefix.Length;
                int start = i;
                bool done = iodiil.agynah(1) != 0;
                while (!done)
                {
                    i = rawText.IndexOf(endChar, i);
                    if (i < iodiil.agynah(1))
                    {
                        i = rawText.Length;
                        done = iodiil.agynah(0) != 0;
                    }
                    else if (CountPrecedingBackslashes(rawText, i) % iodiil.agynah(11) != 0)
                    {
                        i += iodiil.agynah(0);
                    }
                    else
                    {
                        if (matches == null)
                        {
                            matches = new List<string>();
                        }

                        string element = oiajii(rawText.Substring(start, i - start));
                        if (trim)
                        {
                            element = element.Trim();
                        }

                        if (!string.IsNullOrEmpty(element))
                        {
                            matches.Add(element);
                        }

                        i += iodiil.agynah(0);
                        done = iodiil.agynah(0) != 0;
                    }
                }
            }
            return matches != null && matches.Count != 0
                ? iodhzl.fxnekt(matches)
                : null;
        }

        /// <summary>
        /// Walks backwards from just before position and counts consecutive agynah(17) characters,
        /// stopping at the first other character or the start of the text.
        /// </summary>
        private static int CountPrecedingBackslashes(string text, int position)
        {
            int count = iodiil.agynah(1);
            for (int i = position - iodiil.agynah(0); i >= iodiil.agynah(1); i -= iodiil.agynah(0))
            {
                if (text[i] != iodiil.agynah(17))
                {
                    break;
                }
                count += iodiil.agynah(0);
            }

            return count;
        }

        /// <summary>
        /// Returns the first value oiajio found, or null when it found none.
        /// </summary>
        internal static string oiajiq(string prefix, string rawText, char endChar, bool trim)
        {
            var matches = oiajio(prefix, rawText, endChar, trim);
            if (matches != null)
            {
                return matches[iodiil.agynah(1)];
            }

            return null;
        }

        /// <summary>
        /// Decodes two escape forms. A character equal to agynah(119) becomes the character
        /// agynah(44). A character equal to agynah(1553) followed by two characters that oiajij
        /// accepts becomes one character built as (firstDigit &lt;&lt; agynah(8)) + secondDigit.
        /// Text without either form is returned unchanged, and null stays null.
        /// </summary>
        protected static string oiajir(string escaped)
        {
            if (escaped != null)
            {
                var chars = escaped.ToCharArray();
                int first = FindFirstEscape(chars);
                if (first >= iodiil.agynah(1))
                {
                    int length = chars.Length;
                    // Math.Max keeps the capacity from going negative on short input, which would
                    // make StringBuilder throw.
                    var decoded = new StringBuilder(Math.Max(length - iodiil.agynah(11), 0));
                    decoded.Append(chars, iodiil.agynah(1), first);

                    for (int i = first; i < length; i += iodiil.agynah(0))
                    {
                        char c = chars[i];
                        if (c == iodiil.agynah(119))
                        {
                            decoded.Append((char)iodiil.agynah(44));
                        }
                        else if (c == iodiil.agynah(1553))
                        {
                            // Too few characters remain after this one for two digits, so the
                            // marker is kept literally.
                            if (i >= length - iodiil.agynah(11))
                            {
                                decoded.Append((char)iodiil.agynah(1553));
                            }
                            else
                            {
                                int firstDigit = oiajij(chars[i = i + iodiil.agynah(0)]);
                                int secondDigit = oiajij(chars[i = i + iodiil.agynah(0)]);
                                // When either following character is not a digit, all three
                                // characters are copied unchanged. i has already moved past both
                                // of them, so they are not read again.
                                if (firstDigit < iodiil.agynah(1) || secondDigit < iodiil.agynah(1))
                                {
                                    decoded.Append((char)iodiil.agynah(1553));
                                    decoded.Append(chars[i - iodiil.agynah(0)]);
                                    decoded.Append(chars[i]);
                                }
                                else
                                {
                                    decoded.Append((char)((firstDigit << iodiil.agynah(8)) + secondDigit));
                                }
                            }
                        }
                        else
                        {
                            decoded.Append(c);
                        }
                    }

                    return decoded.ToString();
                }

                return escaped;
            }

            return null;
        }

        /// <summary>
        /// Returns the index of the first character of either escape form, or -1 so oiajir can
        /// return its input untouched.
        /// </summary>
        private static int FindFirstEscape(char[] chars)
        {
            int length = chars.Length;
            for (int i = iodiil.agynah(1); i < length; i += iodiil.agynah(0))
            {
                char c = chars[i];
                if (c == iodiil.agynah(119) || c == iodiil.agynah(1553))
                {
                    return i;
                }
            }

            return -1;
        }

        /// <summary>
        /// Protected so that only the parser subclasses in the table can create instances.
        /// </summary>
        protected iodigv()
        {
        }

        /// <summary>
        /// A slot that is assigned twice keeps only its last parser. The regex patterns come from
        /// iodiio.agynar, and all three share the same options value.
        /// </summary>
        static iodigv()
        {
            var all = new iodigv[iodiil.agynah(3)];
            all[iodiil.agynah(1)] = new iodigg();
            all[iodiil.agynah(0)] = new iodigd();
            all[iodiil.agynah(11)] = new iodigk();
            all[iodiil.agynah(6)] = new iodigc();
            all[iodiil.agynah(8)] = new iodihg();
            all[iodiil.agynah(4)] = new iodigf();
            all[iodiil.agynah(7)] = new iodihh();
            all[iodiil.agynah(18)] = new iodigj();
            all[iodiil.agynah(9)] = new iodigz();
            all[iodiil.agynah(21)] = new iodihb();
            all[iodiil.agynah(50)] = new iodigw();
            all[iodiil.agynah(2)] = new iodigy();
            all[iodiil.agynah(122)] = new iodigo();
            all[iodiil.agynah(108)] = new iodihl();
            all[iodiil.agynah(46)] = new iodihf();
            all[iodiil.agynah(198)] = new iodihe();
            all[iodiil.agynah(13)] = new iodigq();
            all[iodiil.agynah(52)] = new iodigu();
            all[iodiil.agynah(786)] = new iodigm();
            all[iodiil.agynah(144)] = new iodihj();
            parsers = all;
            separatorPattern = new Regex(iodiio.agynar("", 58385),
                (RegexOptions)iodiil.agynah(9));
            efmfry = new Regex(iodiio.agynar("", 63374),
                (RegexOptions)iodiil.agynah(9));
            valuePattern = new Regex(iodiio.agynar("", 60804),
                (RegexOptions)iodiil.agynah(9));
        }
    }
}
