/*
 * Splits a concatenated element string into identifier and data pieces and rewrites them as tagged
 * text, using four lookup tables built once in the static constructor. FormatElementString tries a
 * two-character prefix, then a three-character prefix against two tables, then a prefix of
 * iodiil.agynah(8) characters, and the first table hit decides how many characters form the
 * identifier and how the data is cut. Each table value is either a single fixed data length or the
 * shared VariableLengthMarker followed by a number handed to FormatVariableLengthElement.
 * FormatFixedLengthElement cuts one element, emits it with literal tags and calls
 * FormatElementString on the rest, so the two methods recurse until the input runs out or no
 * prefix matches.
 */
using System.Collections.Generic;

namespace IronOcr.Extensions
{
    internal static partial class ElementStringFormatter
    {
        /// <summary>
        /// Sentinel compared by reference: a table value whose first entry is this exact object
        /// marks a variable-length element, and since it is a fresh object no boxed int in any
        /// table can be equal to it under ==.
        /// </summary>
        private static readonly object VariableLengthMarker;

        /// <summary>
        /// Keys matched against the first two characters of the input; each value is either {
        /// dataLength } or { VariableLengthMarker, number }. This table is checked before every
        /// other one, so a hit here wins over any longer key that starts with the same two
        /// characters.
        /// </summary>
        private static readonly IDictionary<string, object[]> TwoDigitIdentifiers;

        /// <summary>
        /// Keys matched against the first three characters, consulted only after the two-character
        /// lookup misses; a hit uses three characters as the identifier.
        /// </summary>
        private static readonly IDictionary<string, object[]> ThreeDigitIdentifiers;

        /// <summary>
        /// Also keyed on the first three characters and consulted after ThreeDigitIdentifiers
        /// misses, but a hit consumes iodiil.agynah(8) characters as the identifier rather than
        /// three, so the key stands for every identifier that starts with it.
        /// </summary>
        private static readonly IDictionary<string, object[]> FourDigitIdentifiersByPrefix;

        /// <summary>
        /// Keyed on the first iodiil.agynah(8) characters as a whole; consulted last, only when all
        /// three shorter-prefix lookups miss and the input is long enough.
        /// </summary>
        private static readonly IDictionary<string, object[]> FourDigitIdentifiers;

        /// <summary>
        /// Runs once before the class is first used and fills all four tables. Dictionary.Add
        /// throws on a repeated key, so a duplicate within any one table makes type initialization
        /// fail and every later use of the class throw TypeInitializationException.
        /// </summary>
        static ElementStringFormatter()
        {
            // Must be created before any table is filled, because the entries capture its
            // reference; moving this below the Add calls would store null in those entries instead
            // of the marker.
            VariableLengthMarker = new object();

            Dictionary<string, object[]> twoDigit = new Dictionary<string, object[]>();
            twoDigit.Add(iodiio.agynar("", 62620), new object[] { iodiil.agynah(786) });
            twoDigit.Add(iodiio.agynar("", 59506), new object[] { iodiil.agynah(46) });
            twoDigit.Add(iodiio.agynar("", 60391), new object[] { iodiil.agynah(46) });
            // Variable-length form: index 0 is the marker and index 1 is the number that
            // FormatElementString casts to int and passes to FormatVariableLengthElement.
            twoDigit.Add(iodiio.agynar("", 59004), new object[] { VariableLengthMarker, iodiil.agynah(3) });
            // Fixed-length form: the single int is the exact count of data characters after the
            // identifier; a 2-character identifier followed by 10 characters gives 6 data
            // characters and leaves 4 for the next element.
            twoDigit.Add(iodiio.agynar("", 57979), new object[] { 6 });
            twoDigit.Add(iodiio.agynar("", 59509), new object[] { 6 });
            twoDigit.Add(iodiio.agynar("", 62565), new object[] { 6 });
            twoDigit.Add(iodiio.agynar("", 61332), new object[] { 6 });
            twoDigit.Add(iodiio.agynar("", 60127), new object[] { 6 });
            twoDigit.Add(iodiio.agynar("", 61281), new object[] { 2 });
            twoDigit.Add(iodiio.agynar("", 60729), new object[] { VariableLengthMarker, iodiil.agynah(3) });
            twoDigit.Add(iodiio.agynar("", 60166), new object[] { VariableLengthMarker, iodiil.agynah(99) });
            twoDigit.Add(iodiio.agynar("", 60159), new object[] { VariableLengthMarker, iodiil.agynah(9) });
            twoDigit.Add(iodiio.agynar("", 63317), new object[] { VariableLengthMarker, iodiil.agynah(9) });
            twoDigit.Add(iodiio.agynar("", 60862), new object[] { VariableLengthMarker, iodiil.agynah(113) });
            twoDigit.Add(iodiio.agynar("", 60561), new object[] { VariableLengthMarker, iodiil.agynah(113) });
            twoDigit.Add(iodiio.agynar("", 62701), new object[] { VariableLengthMarker, iodiil.agynah(113) });
            twoDigit.Add(iodiio.agynar("", 60367), new object[] { VariableLengthMarker, iodiil.agynah(113) });
            twoDigit.Add(iodiio.agynar("", 61944), new object[] { VariableLengthMarker, iodiil.agynah(113) });
            twoDigit.Add(iodiio.agynar("", 59784), new object[] { VariableLengthMarker, iodiil.agynah(113) });
            twoDigit.Add(iodiio.agynar("", 63516), new object[] { VariableLengthMarker, iodiil.agynah(113) });
            twoDigit.Add(iodiio.agynar("", 59129), new object[] { VariableLengthMarker, iodiil.agynah(113) });
            twoDigit.Add(iodiio.agynar("", 59133), new object[] { VariableLengthMarker, iodiil.agynah(113) });
            twoDigit.Add(iodiio.agynar("", 63023), new object[] { VariableLengthMarker, iodiil.agynah(113) });
            TwoDigitIdentifiers = twoDigit;

            Dictionary<string, object[]> threeDigit = new Dictionary<string, object[]>();
            threeDigit.Add(iodiio.agynar("", 62875), new object[] { VariableLengthMarker, iodiil.agynah(113) });
            threeDigit.Add(iodiio.agynar("", 58482), new object[] { VariableLengthMarker, iodiil.agynah(113) });
            // Pairs the marker with a literal 6, so this entry still takes the variable-length
            // path, with 6 as the argument.
            threeDigit.Add(iodiio.agynar("", 61760), new object[] { VariableLengthMarker, 6 });
            threeDigit.Add(iodiio.agynar("", 60428), new object[] { VariableLengthMarker, iodiil.agynah(113) });
            threeDigit.Add(iodiio.agynar("", 57633), new object[] { VariableLengthMarker, iodiil.agynah(113) });
            threeDigit.Add(iodiio.agynar("", 62819), new object[] { VariableLengthMarker, iodiil.agynah(52) });
            threeDigit.Add(iodiio.agynar("", 57714), new object[] { VariableLengthMarker, iodiil.agynah(3) });
            threeDigit.Add(iodiio.agynar("", 63390), new object[] { VariableLengthMarker, iodiil.agynah(113) });
            threeDigit.Add(iodiio.agynar("", 59572), new object[] { VariableLengthMarker, iodiil.agynah(113) });
            // Fixed-length entry in this table, so its data length is read from index 0 rather
            // than index 1.
            threeDigit.Add(iodiio.agynar("", 57526), new object[] { iodiil.agynah(52) });
            threeDigit.Add(iodiio.agynar("", 57607), new object[] { VariableLengthMarker, iodiil.agynah(113) });
            threeDigit.Add(iodiio.agynar("", 61844), new object[] { iodiil.agynah(108) });
            threeDigit.Add(iodiio.agynar("", 60884), new object[] { iodiil.agynah(108) });
            threeDigit.Add(iodiio.agynar("", 57482), new object[] { iodiil.agynah(108) });
            threeDigit.Add(iodiio.agynar("", 59477), new object[] { iodiil.agynah(108) });
            threeDigit.Add(iodiio.agynar("", 63709), new object[] { iodiil.agynah(108) });
            threeDigit.Add(iodiio.agynar("", 61374), new object[] { VariableLengthMarker, iodiil.agynah(3) });
            threeDigit.Add(iodiio.agynar("", 60089), new object[] { VariableLengthMarker, iodiil.agynah(198) });
            threeDigit.Add(iodiio.agynar("", 57520), new object[] { 3 });
            threeDigit.Add(iodiio.agynar("", 62706), new object[] { VariableLengthMarker, iodiil.agynah(198) });
            threeDigit.Add(iodiio.agynar("", 60746), new object[] { 3 });
            threeDigit.Add(iodiio.agynar("", 60975), new object[] { 3 });
            threeDigit.Add(iodiio.agynar("", 58895), new object[] { 3 });
            ThreeDigitIdentifiers = threeDigit;

            Dictionary<string, object[]> fourDigitByPrefix = new Dictionary<string, object[]>();
            fourDigitByPrefix.Add(iodiio.agynar("", 61872), new object[] { 6 });
            fourDigitByPrefix.Add(iodiio.agynar("", 58826), new object[] { 6 });
            fourDigitByPrefix.Add(iodiio.agynar("", 62976), new object[] { 6 });
            fourDigitByPrefix.Add(iodiio.agynar("", 60512), new object[] { 6 });
            fourDigitByPrefix.Add(iodiio.agynar("", 61044), new object[] { 6 });
            fourDigitByPrefix.Add(iodiio.agynar("", 63073), new object[] { 6 });
            fourDigitByPrefix.Add(iodiio.agynar("", 63609), new object[] { 6 });
            fourDigitByPrefix.Add(iodiio.agynar("", 63570), new object[] { 6 });
            fourDigitByPrefix.Add(iodiio.agynar("", 60649), new object[] { 6 });
            fourDigitByPrefix.Add(iodiio.agynar("", 58995), new object[] { 6 });
            fourDigitByPrefix.Add(iodiio.agynar("", 59853), new object[] { 6 });
            fourDigitByPrefix.Add(iodiio.agynar("", 61237), new object[] { 6 });
            fourDigitByPrefix.Add(iodiio.agynar("", 62386), new object[] { 6 });
            fourDigitByPrefix.Add(iodiio.agynar("", 59933), new object[] { 6 });
            fourDigitByPrefix.Add(iodiio.agynar("", 61774), new object[] { 6 });
            fourDigitByPrefix.Add(iodiio.agynar("", 61740), new object[] { 6 });
            fourDigitByPrefix.Add(iodiio.agynar("", 59607), new object[] { 6 });
            fourDigitByPrefix.Add(iodiio.agynar("", 58166), new object[] { 6 });
            fourDigitByPrefix.Add(iodiio.agynar("", 63525), new object[] { 6 });
            fourDigitByPrefix.Add(iodiio.agynar("", 57959), new object[] { 6 });
            fourDigitByPrefix.Add(iodiio.agynar("", 63029), new object[] { 6 });
            fourDigitByPrefix.Add(iodiio.agynar("", 63687), new object[] { 6 });
            fourDigitByPrefix.Add(iodiio.agynar("", 60237), new object[] { 6 });
            fourDigitByPrefix.Add(iodiio.agynar("", 63690), new object[] { 6 });
            fourDigitByPrefix.Add(iodiio.agynar("", 58344), new object[] { 6 });
            fourDigitByPrefix.Add(iodiio.agynar("", 62473), new object[] { 6 });
            fourDigitByPrefix.Add(iodiio.agynar("", 63122), new object[] { 6 });
            fourDigitByPrefix.Add(iodiio.agynar("", 62375), new object[] { 6 });
            fourDigitByPrefix.Add(iodiio.agynar("", 60177), new object[] { 6 });
            fourDigitByPrefix.Add(iodiio.agynar("", 59678), new object[] { 6 });
            fourDigitByPrefix.Add(iodiio.agynar("", 59904), new object[] { 6 });
            fourDigitByPrefix.Add(iodiio.agynar("", 63012), new object[] { 6 });
            fourDigitByPrefix.Add(iodiio.agynar("", 59753), new object[] { 6 });
            fourDigitByPrefix.Add(iodiio.agynar("", 62571), new object[] { 6 });
            fourDigitByPrefix.Add(iodiio.agynar("", 58690), new object[] { 6 });
            fourDigitByPrefix.Add(iodiio.agynar("", 62127), new object[] { 6 });
            fourDigitByPrefix.Add(iodiio.agynar("", 60684), new object[] { 6 });
            fourDigitByPrefix.Add(iodiio.agynar("", 58586), new object[] { 6 });
            fourDigitByPrefix.Add(iodiio.agynar("", 59119), new object[] { 6 });
            fourDigitByPrefix.Add(iodiio.agynar("", 59981), new object[] { 6 });
            fourDigitByPrefix.Add(iodiio.agynar("", 58474), new object[] { 6 });
            fourDigitByPrefix.Add(iodiio.agynar("", 61524), new object[] { 6 });
            fourDigitByPrefix.Add(iodiio.agynar("", 61578), new object[] { 6 });
            fourDigitByPrefix.Add(iodiio.agynar("", 61333), new object[] { 6 });
            fourDigitByPrefix.Add(iodiio.agynar("", 59373), new object[] { 6 });
            fourDigitByPrefix.Add(iodiio.agynar("", 61427), new object[] { 6 });
            fourDigitByPrefix.Add(iodiio.agynar("", 57397), new object[] { 6 });
            fourDigitByPrefix.Add(iodiio.agynar("", 62962), new object[] { 6 });
            fourDigitByPrefix.Add(iodiio.agynar("", 61668), new object[] { 6 });
            fourDigitByPrefix.Add(iodiio.agynar("", 60002), new object[] { 6 });
            fourDigitByPrefix.Add(iodiio.agynar("", 63024), new object[] { 6 });
            fourDigitByPrefix.Add(iodiio.agynar("", 58059), new object[] { 6 });
            // From here to the end of this table the entries are variable-length; every earlier
            // entry in the table is fixed at 6 data characters.
            fourDigitByPrefix.Add(iodiio.agynar("", 57739), new object[] { VariableLengthMarker, iodiil.agynah(198) });
            fourDigitByPrefix.Add(iodiio.agynar("", 57619), new object[] { VariableLengthMarker, iodiil.agynah(786) });
            fourDigitByPrefix.Add(iodiio.agynar("", 58100), new object[] { VariableLengthMarker, iodiil.agynah(198) });
            fourDigitByPrefix.Add(iodiio.agynar("", 63587), new object[] { VariableLengthMarker, iodiil.agynah(786) });
            fourDigitByPrefix.Add(iodiio.agynar("", 62114), new object[] { VariableLengthMarker, iodiil.agynah(113) });
            FourDigitIdentifiersByPrefix = fourDigitByPrefix;

            Dictionary<string, object[]> fourDigit = new Dictionary<string, object[]>();
            fourDigit.Add(iodiio.agynar("", 57528), new object[] { iodiil.agynah(108) });
            fourDigit.Add(iodiio.agynar("", 62574), new object[] { VariableLengthMarker, iodiil.agynah(113) });
            fourDigit.Add(iodiio.agynar("", 58213), new object[] { iodiil.agynah(50) });
            fourDigit.Add(iodiio.agynar("", 58549), new object[] { iodiil.agynah(46) });
            fourDigit.Add(iodiio.agynar("", 57857), new object[] { VariableLengthMarker, iodiil.agynah(3) });
            fourDigit.Add(iodiio.agynar("", 61247), new object[] { VariableLengthMarker, iodiil.agynah(113) });
            fourDigit.Add(iodiio.agynar("", 59482), new object[] { VariableLengthMarker, iodiil.agynah(113) });
            fourDigit.Add(iodiio.agynar("", 58829), new object[] { 6 });
            fourDigit.Add(iodiio.agynar("", 62786), new object[] { iodiil.agynah(786) });
            fourDigit.Add(iodiio.agynar("", 62679), new object[] { VariableLengthMarker, iodiil.agynah(113) });
            // Variable-length entry whose number is a literal 12 rather than an iodiil.agynah
            // result.
            fourDigit.Add(iodiio.agynar("", 62437), new object[] { VariableLengthMarker, 12 });
            fourDigit.Add(iodiio.agynar("", 59348), new object[] { iodiil.agynah(786) });
            fourDigit.Add(iodiio.agynar("", 61447), new object[] { VariableLengthMarker, iodiil.agynah(101) });
            fourDigit.Add(iodiio.agynar("", 60898), new object[] { 6 });
            fourDigit.Add(iodiio.agynar("", 59286), new object[] { iodiil.agynah(50) });
            fourDigit.Add(iodiio.agynar("", 58680), new object[] { 2 });
            fourDigit.Add(iodiio.agynar("", 59287), new object[] { VariableLengthMarker, iodiil.agynah(170) });
            fourDigit.Add(iodiio.agynar("", 57370), new object[] { VariableLengthMarker, iodiil.agynah(170) });
            FourDigitIdentifiers = fourDigit;
        }

        /// <summary>
        /// Returns the formatted text for the whole string, or null when the input is null, empty,
        /// shorter than two characters, or starts with no known key. Only the first matching table
        /// is used: once a hit is found, that formatter's result is returned even if it is null,
        /// with no fallback to a longer key.
        /// </summary>
        internal static string FormatElementString(string elementString)
        {
            if (!string.IsNullOrEmpty(elementString))
            {
                int length = elementString.Length;
                if (length >= 2)
                {
                    string text = elementString.Substring(0, 2);
                    // A hit returns at once, so the three-character tables are never consulted for
                    // a string whose first two characters are a key here.
                    if (TwoDigitIdentifiers.ContainsKey(text))
                    {
                        object[] array = TwoDigitIdentifiers[text];
                        // Reference comparison against the sentinel; fixed-length entries hold a
                        // boxed int at index 0, which never compares equal to it.
                        if (array[0] == VariableLengthMarker)
                        {
                            return FormatVariableLengthElement(2, (int)array[1], elementString);
                        }
                        // The unboxing cast needs index 0 to hold a boxed int; any other boxed
                        // type here would throw InvalidCastException.
                        return FormatFixedLengthElement(2, (int)array[0], elementString);
                    }
                    // A two-character input that misses TwoDigitIdentifiers stops here and yields
                    // null.
                    if (elementString.Length >= 3)
                    {
                        string text2 = elementString.Substring(0, 3);
                        if (ThreeDigitIdentifiers.ContainsKey(text2))
                        {
                            object[] array2 = ThreeDigitIdentifiers[text2];
                            if (array2[0] == VariableLengthMarker)
                            {
                                return FormatVariableLengthElement(3, (int)array2[1], elementString);
                            }
                            return FormatFixedLengthElement(3, (int)array2[0], elementString);
                        }
                        // Same three-character key as above, but the identifier consumed below is
                        // iodiil.agynah(8) characters long.
                        if (FourDigitIdentifiersByPrefix.ContainsKey(text2))
                        {
                            object[] array3 = FourDigitIdentifiersByPrefix[text2];
                            if (array3[0] == VariableLengthMarker)
                            {
                                // The identifier length passed is iodiil.agynah(8), not 3; on the
                                // fixed path an input shorter than that comes back as null from
                                // FormatFixedLengthElement.
                                return FormatVariableLengthElement(iodiil.agynah(8), (int)array3[1], elementString);
                            }
                            return FormatFixedLengthElement(iodiil.agynah(8), (int)array3[0], elementString);
                        }
                        // This check sits inside the three-character branch, so the longest lookup
                        // happens only after both three-character tables miss.
                        if (elementString.Length >= iodiil.agynah(8))
                        {
                            string text3 = elementString.Substring(0, iodiil.agynah(8));
                            if (FourDigitIdentifiers.ContainsKey(text3))
                            {
                                object[] array4 = FourDigitIdentifiers[text3];
                                if (array4[0] == VariableLengthMarker)
                                {
                                    return FormatVariableLengthElement(iodiil.agynah(8), (int)array4[1], elementString);
                                }
                                return FormatFixedLengthElement(iodiil.agynah(8), (int)array4[0], elementString);
                            }
                        }
                    }
                }
            }
            // Reached for null or empty input, for input too short for the next lookup, and for
            // prefixes found in none of the tables.
            return null;
        }

        /// <summary>
        /// Cuts one identifier and exactly dataLength data characters from the front, tags them and
        /// appends the formatting of whatever follows. Returns null when the input is shorter than
        /// identifierLength plus dataLength.
        /// </summary>
        private static string FormatFixedLengthElement(int identifierLength, int dataLength, string elementString)
        {
            // text3 becomes the remainder, text2 the tagged current element, and text the
            // formatted remainder.
            string text = null;
            string text2 = null;
            string text3 = null;
            int length = elementString.Length;
            int num = identifierLength;
            // Guards callers whose identifier length exceeds the input, such as the
            // iodiil.agynah(8)-character identifier chosen from a three-character match.
            if (length < num)
            {
                return null;
            }
            int length2 = elementString.Length;
            int num2 = identifierLength + dataLength;
            // Example: identifierLength 2 and dataLength 6 need at least 8 characters; a
            // 7-character input returns null here instead of letting Substring throw
            // ArgumentOutOfRangeException.
            if (length2 < num2)
            {
                return null;
            }
            string text4 = elementString.Substring(0, identifierLength);
            string text5 = elementString.Substring(identifierLength, dataLength);
            // Substring at exactly the end returns an empty string, so an input of exactly
            // identifier plus data leaves an empty remainder, which FormatElementString turns into
            // null.
            text3 = elementString.Substring(identifierLength + dataLength);
            // Output shape is the first literal tag, the identifier, the second literal tag, then
            // the data; identifier and data are copied unchanged from the input.
            text2 = "IOOUYG" + text4 + "HRTEV" + text5;
            // Recursing into the remainder formats a chain of fixed-length elements one element
            // per call.
            text = FormatElementString(text3);
            // A null from the remainder means it was empty or began with no known key; the current
            // element is then returned alone and the unmatched tail is left out of the output.
            if (text != null)
            {
                return text2 + text;
            }
            return text2;
        }
    }
}
