/*
 * Pulls fields out of two OCR text lines in MRZ style, where uppercase letters and digits make up
 * the text and '<' pads the fields, and holds the pattern tables used for that. The static
 * constructor builds the shared regexes, a list of code fragments and two character maps once for
 * the type. The handleEntry methods then read fixed offsets, or runs ended by "<<", from
 * candidate.words[0] and candidate.words[1], and return an empty string or Gender.NotSpecified
 * when a line is too short. handleEntry3String_CM needs candidate.cardNumber filled first, because
 * its start offset depends on that length. Entry1_CM pairs a result with its crop bounds,
 * confidence and height, and Entry2_CM pairs a result with a list of Entry1_CM.
 */
using System;
using System.Text;
using System.Linq;
using IronOcr;
using System.Collections.Generic;
using Rectangle = EvtaLiaware.Drawing.Rectangle;
using System.Text.RegularExpressions;

namespace Iron.Ocr.Extensions
{
    internal partial class ExtractorExtensions
    {
        /// <summary>
        /// Runs once before the type is first used, so each regex is compiled a single time and
        /// shared by all callers.
        /// </summary>
        static ExtractorExtensions()
        {
            eycugn = new CodeTables();
            // The identifier is joined into the pattern without escaping, so any regex
            // metacharacters in it act as pattern syntax. The tail then takes any run of
            // characters outside A-Z, 0-9 and '<' that follows it.
            eycugo = new Regex(Language.InternationalPassport.Identifier + @"[^A-Z0-9<]*", RegexOptions.Compiled);
            // Matches one character outside uppercase letters, digits and '<'. Lowercase letters
            // also match, since no IgnoreCase is set.
            eycugp = new Regex(@"[^A-Z0-9<]", RegexOptions.Compiled);
            // Anchored at the end of the input: 'P', then '0' or 'O', optional junk, then one of
            // A-Z, '<' or '9', all captured as group 1, followed only by junk to the end. For
            // "xxP0<" group 1 is "P0<".
            eycugq = new Regex(@"(P(?:0|O)[^A-Z0-9<]*[A-Z<9])([^A-Z0-9<])*$", RegexOptions.Compiled);
            // With IgnoreCase, lowercase letters are not matched either, so only digits, spaces
            // and other symbols match; unlike the previous pattern, digits match here.
            eycugr = new Regex(@"[^A-Z<]", RegexOptions.Compiled | RegexOptions.IgnoreCase);
            // Entries appear both with and without a trailing '<', and a bare "<" is included, so
            // a search using this list can match a short entry inside a longer one.
            eycugs = new string[] { "<RUS", "ESP<", "ITA<", "NOR<", "RUS<", "GBR<", "CHE<", "DEU<", "FIN<", "SWE<", "BEL<", "FRA<", "NLD<", "<", "SSD<", "FIN", "GRE", "UKR", "GBR" };
            eycugt = CreateDigitsRegex();
            // Maps each of ten characters to a digit; note that the space key maps to '8'.
            eycugu = new()
            {
                ['Œ'] = '0',
                ['ś'] = '1',
                ['Ś'] = '2',
                ['ź'] = '3',
                ['&'] = '4',
                ['—'] = '5',
                ['–'] = '6',
                ['˜'] = '7',
                [' '] = '8',
                ['-'] = '9'
            };
            // Mostly the reverse of the previous map, but both '0' and 'E' map to 'Œ', so a round
            // trip through both maps turns 'E' into '0'.
            eycugv = new()
            {
                ['0'] = 'Œ',
                ['E'] = 'Œ',
                ['1'] = 'ś',
                ['2'] = 'Ś',
                ['3'] = 'ź',
                ['4'] = '&',
                ['5'] = '—',
                ['6'] = '–',
                ['7'] = '˜',
                ['8'] = ' ',
                ['9'] = '-'
            };
        }

        /// <summary>
        /// Returns the first character of line one, plus the second unless it is '&lt;' filler:
        /// "P&lt;UTO..." gives "P" and "IDUTO..." gives "ID". An empty first line gives "".
        /// </summary>
        private static string handleEntry1String_CM(ref OcrCandidate_RB candidate)
        {
            if (candidate.words[0].Length <= 0) return "";
            System.Text.StringBuilder result = new(2);
            result.Append(candidate.words[0][0]);
            if (candidate.words[0].Length > 1 && candidate.words[0][1] != '<')
            {
                result.Append(candidate.words[0][1]);
            }
            return result.ToString();
        }

        /// <summary>
        /// Reads line one from offset 5 up to the first "&lt;&lt;" pair and turns each single
        /// '&lt;' into a space; "IDABCDOE&lt;JANE&lt;&lt;&lt;" gives "DOE JANE".
        /// </summary>
        private static string handleEntry2String_CM(ref OcrCandidate_RB candidate)
        {
            System.Text.StringBuilder result = new();
            bool isContinue = false;
            // Stops one short of the end because each step looks at i + 1; the final character is
            // handled after the loop.
            for (int i = 5; i < candidate.words[0].Length - 1; i += 1)
            {
                if (candidate.words[0][i] != '<' || candidate.words[0][i + 1] != '<')
                {
                    result.Append(candidate.words[0][i] == '<' ? ' ' : candidate.words[0][i]);
                }
                else
                {
                    isContinue = true;
                    break;
                }
            }
            // The last character is added only when no "<<" was found, and only if it is not
            // filler. With exactly six characters, that last one is the whole result; with five or
            // fewer the result is empty.
            if (!isContinue && candidate.words[0].Length > 5)
            {
                char lastCharacter = candidate.words[0][candidate.words[0].Length - 1];
                if (lastCharacter != '<') result.Append(lastCharacter);
            }
            return result.ToString();
        }

        /// <summary>
        /// Same scan as handleEntry2String_CM, but it starts after the card number, so
        /// candidate.cardNumber must be set first; a null cardNumber throws.
        /// </summary>
        private static string handleEntry3String_CM(ref OcrCandidate_RB candidate)
        {
            System.Text.StringBuilder result = new();
            // Skips the 5-character prefix, the card number and two more characters; a 9-character
            // number starts the scan at 16.
            int startIndex = 5 + candidate.cardNumber.Length + 2;
            bool isContinue = false;
            for (int i = startIndex; i < candidate.words[0].Length - 1; i += 1)
            {
                if (candidate.words[0][i] != '<' || candidate.words[0][i + 1] != '<')
                {
                    result.Append(candidate.words[0][i] == '<' ? ' ' : candidate.words[0][i]);
                }
                else
                {
                    isContinue = true;
                    break;
                }
            }
            // Keeps a start offset past the end of the line from adding a stray last character.
            if (!isContinue && startIndex < candidate.words[0].Length)
            {
                char lastCharacter = candidate.words[0][candidate.words[0].Length - 1];
                if (lastCharacter != '<') result.Append(lastCharacter);
            }
            return result.ToString();
        }

        /// <summary>
        /// Copies line two from its start until the first '&lt;', the end of the line or nine
        /// characters, whichever comes first; "AB12&lt;..." gives "AB12".
        /// </summary>
        private static string handleEntry4String_CM(ref OcrCandidate_RB candidate)
        {
            System.Text.StringBuilder result = new();
            for (int i = 0; i < 9; i += 1)
            {
                if (candidate.words[1].Length <= i) break;
                else if (candidate.words[1][i] != '<') result.Append(candidate.words[1][i]);
                else break;
            }
            return result.ToString();
        }

        /// <summary>
        /// Needs at least 13 characters; positions 10 to 12 each pass through ToNumbersCM and are
        /// joined.
        /// </summary>
        private static string handleEntry5String_CM(ref OcrCandidate_RB candidate)
        {
            if (candidate.words[1].Length < 13) return "";
            System.Text.StringBuilder result = new(3);
            for (int i = 10; i < 13; i += 1)
            {
                result.Append(ToNumbersCM(candidate.words[1][i]));
            }
            return result.ToString();
        }

        /// <summary>
        /// Needs at least 19 characters and reads positions 13 to 18 through ToLettersCM; position
        /// 20 is read on its own by handleEntry8String.
        /// </summary>
        private static string handleEntry6String_CM(ref OcrCandidate_RB candidate)
        {
            int endIndex = 19;
            if (candidate.words[1].Length < endIndex) return "";
            System.Text.StringBuilder result = new(6);
            for (int i = 13; i < endIndex; i += 1)
            {
                result.Append(ToLettersCM(candidate.words[1][i]));
            }
            return result.ToString();
        }

        /// <summary>
        /// Needs at least 27 characters and reads positions 21 to 26, just after position 20,
        /// through ToLettersCM.
        /// </summary>
        private static string handleEntry7String_CM(ref OcrCandidate_RB candidate)
        {
            int endIndex = 27;
            if (candidate.words[1].Length < endIndex) return "";
            System.Text.StringBuilder result = new(6);
            for (int i = 21; i < endIndex; i += 1)
            {
                result.Append(ToLettersCM(candidate.words[1][i]));
            }
            return result.ToString();
        }

        /// <summary>
        /// Reads position 20 of line two, ignoring case. Only 'M' and 'F' give a gender; '&lt;',
        /// 'X', any other character, or a line of 20 characters or fewer gives NotSpecified.
        /// </summary>
        private static Gender handleEntry8String(ref OcrCandidate_RB candidate)
        {
            if (candidate.words[1].Length <= 20) return Gender.NotSpecified;
            // Gender
            switch (Char.ToUpper(candidate.words[1][20]))
            {
                case 'M':
                    return Gender.Male;
                case 'F':
                    return Gender.Female;
                case '<':
                case 'X':
                    return Gender.NotSpecified;
                default:
                    return Gender.NotSpecified;
            }
        }

        /// <summary>
        /// Needs at least 42 characters and copies positions 28 to 41, dropping each '&lt;' rather
        /// than turning it into a space, so "AB&lt;&lt;12" becomes "AB12".
        /// </summary>
        private static string handleEntry9String_Passport(ref OcrCandidate_RB candidate)
        {
            if (candidate.words[1].Length < 42) return "";
            System.Text.StringBuilder result = new();
            for (int i = 28; i < 42; i += 1)
            {
                if (candidate.words[1][i] != '<') result.Append(candidate.words[1][i]);
            }
            return result.ToString();
        }

        private partial struct Entry1_CM : IEquatable<Entry1_CM>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            private string _result;
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            private Rectangle _cropBounds;
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            private float _confidence;
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            private int _height;

            public Entry1_CM(string result, Rectangle cropBounds, float confidence, int height)
            {
                _result = result;
                _cropBounds = cropBounds;
                _confidence = confidence;
                _height = height;
            }

            public string result
            {
                readonly get => _result;
                set => _result = value;
            }

            public Rectangle cropBounds
            {
                readonly get => _cropBounds;
                set => _cropBounds = value;
            }

            public float confidence
            {
                readonly get => _confidence;
                set => _confidence = value;
            }

            public int height
            {
                readonly get => _height;
                set => _height = value;
            }

            /// <summary>
            /// Prints as "Entry1_CM { result = ..., cropBounds = ..., confidence = ..., height =
            /// ... }". PrintMembers always returns true, so the space before the closing brace is
            /// always added.
            /// </summary>
            public override readonly string ToString()
            {
                StringBuilder builder = new StringBuilder();
                builder.Append(@"Entry1_CM");

                builder.Append(@" { ");
                if (PrintMembers(builder)) builder.Append(@" ");
                builder.Append(@"}");
                return builder.ToString();
            }

            private readonly bool PrintMembers(StringBuilder builder)
            {
                builder.Append(@"result = ");
                builder.Append(this._result);
                builder.Append(@", ");
                builder.Append(@"cropBounds = ");
                builder.Append(this._cropBounds);
                builder.Append(@", ");
                builder.Append(@"confidence = ");
                builder.Append(this._confidence.ToString());
                builder.Append(@", ");
                builder.Append(@"height = ");
                builder.Append(this._height.ToString());
                return true;
            }

            /// <summary>
            /// Defined as the negation of ==, which uses Equals, so the two operators cannot
            /// disagree.
            /// </summary>
            public static bool operator !=(Entry1_CM left, Entry1_CM right)
            {
                return (left == right) != true;
            }
            public static bool operator ==(Entry1_CM left, Entry1_CM right)
            {
                return left.Equals(right);
            }
            /// <summary>
            /// Folds the four field hashes from left to right, multiplying the running value by 3
            /// before each add; in an unchecked context, overflow wraps. A null result hashes as 0
            /// through the default comparer.
            /// </summary>
            public override readonly int GetHashCode()
            {
                return ((((EqualityComparer<string>.Default.GetHashCode(this._result) * 3) + EqualityComparer<Rectangle>.Default.GetHashCode(this._cropBounds)) * 3) + EqualityComparer<float>.Default.GetHashCode(this._confidence)) * 3 + EqualityComparer<int>.Default.GetHashCode(this._height);
            }
            /// <summary>
            /// Lets callers write var (text, bounds, conf, h) = entry to unpack all four fields.
            /// </summary>
            public readonly void Deconstruct(out string result, out Rectangle cropBounds, out float confidence, out int height)
            {
                result = this._result;
                cropBounds = this._cropBounds;
                confidence = this._confidence;
                height = this._height;
            }
        }

        private partial struct Entry2_CM : IEquatable<Entry2_CM>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            private string _result;
            /// <summary>
            /// The list is held by reference, so changes made through one copy of the struct are
            /// seen by every copy.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            private List<Entry1_CM> _candidates;

            public Entry2_CM(string result, List<Entry1_CM> candidates)
            {
                _result = result;
                _candidates = candidates;
            }

            public string result
            {
                readonly get => _result;
                set => _result = value;
            }

            public List<Entry1_CM> candidates
            {
                readonly get => _candidates;
                set => _candidates = value;
            }

            public override readonly string ToString()
            {
                StringBuilder builder = new StringBuilder();
                builder.Append(@"Entry2_CM");

                builder.Append(@" { ");
                if (PrintMembers(builder)) builder.Append(@" ");
                builder.Append(@"}");
                return builder.ToString();
            }

            private readonly bool PrintMembers(StringBuilder builder)
            {
                builder.Append(@"result = ");
                builder.Append(this._result);
                builder.Append(@", ");
                builder.Append(@"candidates = ");
                // List<T> does not override ToString, so this prints the list's type name, not its
                // items.
                builder.Append(this._candidates);
                return true;
            }

            public static bool operator !=(Entry2_CM left, Entry2_CM right)
            {
                return (left == right) != true;
            }
            public static bool operator ==(Entry2_CM left, Entry2_CM right)
            {
                return left.Equals(right);
            }
            public override readonly int GetHashCode()
            {
                // The list adds a hash based on its reference, because List<T> does not override
                // GetHashCode, so two lists with equal items usually hash differently.
                return EqualityComparer<string>.Default.GetHashCode(this._result) * 3 + EqualityComparer<List<Entry1_CM>>.Default.GetHashCode(this._candidates);
            }
            public readonly void Deconstruct(out string result, out List<Entry1_CM> candidates)
            {
                result = this._result;
                candidates = this._candidates;
            }
        }

        private class CountryListReader
        {

            private Dictionary<object, string> _dict;

            /// <summary>
            /// Returns the mapped text for the key, or an empty string when the key is absent. Keys
            /// are compared as objects, so a boxed int and a string with the same digits are
            /// different keys.
            /// </summary>
            public string GetKeyByPassportCode(object key)
            {
                if (_dict.ContainsKey(key))
                    return _dict[key];
                return "";
            }
        }

        private partial class CodeTables
        {
            /// <summary>
            /// readonly stops these references from being replaced after construction, but the
            /// tables' contents can still change.
            /// </summary>
            private readonly Dictionary<string, string> _primaryTable;
            private readonly Dictionary<string, string> _secondaryTable;
            private readonly Dictionary<string, string> _tertiaryTable;
        }
    }
}
