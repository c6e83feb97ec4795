/*
 * Parses a string made of back-to-back code-and-value segments and rebuilds it as a formatted
 * string. Format reads a prefix of the text and looks it up in four tables, which the static
 * constructor builds once, in a fixed order: short codes, medium codes, the other medium codes,
 * then long codes. The first table that holds the prefix decides how long the code is and how its
 * value is measured. Each table entry records either a fixed value length or, through the shared
 * VariableLengthMarker, a maximum length for a variable value. Fixed entries go to
 * FormatFixedField, which cuts out one segment and calls Format again on the remainder; variable
 * entries are handed to FormatVariableField.
 */
using System.Collections.Generic;

namespace IronOcr.Extensions
{
	internal static partial class FieldCodeFormatter
	{
		/// <summary>
		/// Sentinel compared by reference. A Variable entry stores this object in the slot where a
		/// Fixed entry stores its boxed length. Because a boxed int is never this same reference,
		/// the checks in Format can tell the two kinds apart without a type test.
		/// </summary>
		private static readonly object VariableLengthMarker;

		/// <summary>
		/// Codes tried first. A prefix found here wins even when a longer prefix of the same text
		/// would match in a later table.
		/// </summary>
		private static readonly IDictionary<string, object[]> ShortCodes;

		private static readonly IDictionary<string, object[]> MediumCodes;

		/// <summary>
		/// Looked up with the same prefix as MediumCodes, but only when MediumCodes misses. Its
		/// matches are passed the code length used for LongCodes rather than the one used for
		/// MediumCodes.
		/// </summary>
		private static readonly IDictionary<string, object[]> OtherMediumCodes;

		/// <summary>
		/// Last table tried; a miss here makes Format return null.
		/// </summary>
		private static readonly IDictionary<string, object[]> LongCodes;

		/// <summary>
		/// Each table is filled with Add, which throws on a repeated key within one dictionary.
		/// That would surface as a type-initialization failure and make the whole class unusable,
		/// so a new code must not repeat one already in the same table. The same key may appear in
		/// different tables, and then lookup order decides which entry applies.
		/// </summary>
		static FieldCodeFormatter()
		{
			// Must be assigned before the tables are built, because Variable copies this reference
			// into each variable entry and Format later compares entries against this field.
			VariableLengthMarker = new object();

			Dictionary<string, object[]> dictionary = new Dictionary<string, object[]>();
			dictionary.Add(bpeuss.vskuhw("", 63490), Fixed(bpeusp.vskuhm(138)));
			dictionary.Add(bpeuss.vskuhw("", 58041), Fixed(bpeusp.vskuhm(49)));
			dictionary.Add(bpeuss.vskuhw("", 61434), Fixed(bpeusp.vskuhm(49)));
			dictionary.Add(bpeuss.vskuhw("", 60029), Variable(bpeusp.vskuhm(8)));
			dictionary.Add(bpeuss.vskuhw("", 58576), Fixed(bpeusp.vskuhm(1)));
			dictionary.Add(bpeuss.vskuhw("", 61514), Fixed(bpeusp.vskuhm(1)));
			dictionary.Add(bpeuss.vskuhw("", 58704), Fixed(bpeusp.vskuhm(1)));
			dictionary.Add(bpeuss.vskuhw("", 62183), Fixed(bpeusp.vskuhm(1)));
			dictionary.Add(bpeuss.vskuhw("", 59553), Fixed(bpeusp.vskuhm(1)));
			dictionary.Add(bpeuss.vskuhw("", 58064), Fixed(bpeusp.vskuhm(3)));
			dictionary.Add(bpeuss.vskuhw("", 63537), Variable(bpeusp.vskuhm(8)));
			dictionary.Add(bpeuss.vskuhw("", 57642), Variable(bpeusp.vskuhm(101)));
			dictionary.Add(bpeuss.vskuhw("", 58522), Variable(bpeusp.vskuhm(17)));
			dictionary.Add(bpeuss.vskuhw("", 58700), Variable(bpeusp.vskuhm(17)));
			dictionary.Add(bpeuss.vskuhw("", 59778), Variable(bpeusp.vskuhm(115)));
			dictionary.Add(bpeuss.vskuhw("", 60780), Variable(bpeusp.vskuhm(115)));
			dictionary.Add(bpeuss.vskuhw("", 61741), Variable(bpeusp.vskuhm(115)));
			dictionary.Add(bpeuss.vskuhw("", 58355), Variable(bpeusp.vskuhm(115)));
			dictionary.Add(bpeuss.vskuhw("", 60448), Variable(bpeusp.vskuhm(115)));
			dictionary.Add(bpeuss.vskuhw("", 62381), Variable(bpeusp.vskuhm(115)));
			dictionary.Add(bpeuss.vskuhw("", 59010), Variable(bpeusp.vskuhm(115)));
			dictionary.Add(bpeuss.vskuhw("", 61070), Variable(bpeusp.vskuhm(115)));
			dictionary.Add(bpeuss.vskuhw("", 60076), Variable(bpeusp.vskuhm(115)));
			dictionary.Add(bpeuss.vskuhw("", 63445), Variable(bpeusp.vskuhm(115)));
			// The same local is reused for every table, so each finished dictionary is stored in
			// its field before the local is replaced with a new one.
			ShortCodes = dictionary;

			dictionary = new Dictionary<string, object[]>();
			dictionary.Add(bpeuss.vskuhw("", 58559), Variable(bpeusp.vskuhm(115)));
			dictionary.Add(bpeuss.vskuhw("", 61110), Variable(bpeusp.vskuhm(115)));
			dictionary.Add(bpeuss.vskuhw("", 62829), Variable(bpeusp.vskuhm(1)));
			dictionary.Add(bpeuss.vskuhw("", 57700), Variable(bpeusp.vskuhm(115)));
			dictionary.Add(bpeuss.vskuhw("", 60990), Variable(bpeusp.vskuhm(115)));
			dictionary.Add(bpeuss.vskuhw("", 57819), Variable(bpeusp.vskuhm(50)));
			dictionary.Add(bpeuss.vskuhw("", 63371), Variable(bpeusp.vskuhm(8)));
			dictionary.Add(bpeuss.vskuhw("", 59484), Variable(bpeusp.vskuhm(115)));
			dictionary.Add(bpeuss.vskuhw("", 59541), Variable(bpeusp.vskuhm(115)));
			dictionary.Add(bpeuss.vskuhw("", 61775), Fixed(bpeusp.vskuhm(50)));
			dictionary.Add(bpeuss.vskuhw("", 60114), Variable(bpeusp.vskuhm(115)));
			dictionary.Add(bpeuss.vskuhw("", 60134), Fixed(bpeusp.vskuhm(105)));
			dictionary.Add(bpeuss.vskuhw("", 60801), Fixed(bpeusp.vskuhm(105)));
			dictionary.Add(bpeuss.vskuhw("", 60139), Fixed(bpeusp.vskuhm(105)));
			dictionary.Add(bpeuss.vskuhw("", 62130), Fixed(bpeusp.vskuhm(105)));
			dictionary.Add(bpeuss.vskuhw("", 60200), Fixed(bpeusp.vskuhm(105)));
			dictionary.Add(bpeuss.vskuhw("", 58106), Variable(bpeusp.vskuhm(8)));
			dictionary.Add(bpeuss.vskuhw("", 63148), Variable(bpeusp.vskuhm(93)));
			dictionary.Add(bpeuss.vskuhw("", 58556), Fixed(bpeusp.vskuhm(4)));
			dictionary.Add(bpeuss.vskuhw("", 59897), Variable(bpeusp.vskuhm(93)));
			dictionary.Add(bpeuss.vskuhw("", 59956), Fixed(bpeusp.vskuhm(4)));
			dictionary.Add(bpeuss.vskuhw("", 63556), Fixed(bpeusp.vskuhm(4)));
			dictionary.Add(bpeuss.vskuhw("", 60267), Fixed(bpeusp.vskuhm(4)));
			MediumCodes = dictionary;

			dictionary = new Dictionary<string, object[]>();
			dictionary.Add(bpeuss.vskuhw("", 62900), Fixed(bpeusp.vskuhm(1)));
			dictionary.Add(bpeuss.vskuhw("", 58933), Fixed(bpeusp.vskuhm(1)));
			dictionary.Add(bpeuss.vskuhw("", 59531), Fixed(bpeusp.vskuhm(1)));
			dictionary.Add(bpeuss.vskuhw("", 62104), Fixed(bpeusp.vskuhm(1)));
			dictionary.Add(bpeuss.vskuhw("", 60281), Fixed(bpeusp.vskuhm(1)));
			dictionary.Add(bpeuss.vskuhw("", 57506), Fixed(bpeusp.vskuhm(1)));
			dictionary.Add(bpeuss.vskuhw("", 57439), Fixed(bpeusp.vskuhm(1)));
			dictionary.Add(bpeuss.vskuhw("", 61189), Fixed(bpeusp.vskuhm(1)));
			dictionary.Add(bpeuss.vskuhw("", 59674), Fixed(bpeusp.vskuhm(1)));
			dictionary.Add(bpeuss.vskuhw("", 61074), Fixed(bpeusp.vskuhm(1)));
			dictionary.Add(bpeuss.vskuhw("", 58064), Fixed(bpeusp.vskuhm(1)));
			dictionary.Add(bpeuss.vskuhw("", 61131), Fixed(bpeusp.vskuhm(1)));
			dictionary.Add(bpeuss.vskuhw("", 57678), Fixed(bpeusp.vskuhm(1)));
			dictionary.Add(bpeuss.vskuhw("", 62168), Fixed(bpeusp.vskuhm(1)));
			dictionary.Add(bpeuss.vskuhw("", 58542), Fixed(bpeusp.vskuhm(1)));
			dictionary.Add(bpeuss.vskuhw("", 59110), Fixed(bpeusp.vskuhm(1)));
			dictionary.Add(bpeuss.vskuhw("", 59620), Fixed(bpeusp.vskuhm(1)));
			dictionary.Add(bpeuss.vskuhw("", 60171), Fixed(bpeusp.vskuhm(1)));
			dictionary.Add(bpeuss.vskuhw("", 62143), Fixed(bpeusp.vskuhm(1)));
			dictionary.Add(bpeuss.vskuhw("", 63218), Fixed(bpeusp.vskuhm(1)));
			dictionary.Add(bpeuss.vskuhw("", 60449), Fixed(bpeusp.vskuhm(1)));
			dictionary.Add(bpeuss.vskuhw("", 62663), Fixed(bpeusp.vskuhm(1)));
			dictionary.Add(bpeuss.vskuhw("", 62015), Fixed(bpeusp.vskuhm(1)));
			dictionary.Add(bpeuss.vskuhw("", 59363), Fixed(bpeusp.vskuhm(1)));
			dictionary.Add(bpeuss.vskuhw("", 57476), Fixed(bpeusp.vskuhm(1)));
			dictionary.Add(bpeuss.vskuhw("", 60733), Fixed(bpeusp.vskuhm(1)));
			dictionary.Add(bpeuss.vskuhw("", 57624), Fixed(bpeusp.vskuhm(1)));
			dictionary.Add(bpeuss.vskuhw("", 62243), Fixed(bpeusp.vskuhm(1)));
			dictionary.Add(bpeuss.vskuhw("", 63499), Fixed(bpeusp.vskuhm(1)));
			dictionary.Add(bpeuss.vskuhw("", 59543), Fixed(bpeusp.vskuhm(1)));
			dictionary.Add(bpeuss.vskuhw("", 62593), Fixed(bpeusp.vskuhm(1)));
			dictionary.Add(bpeuss.vskuhw("", 63450), Fixed(bpeusp.vskuhm(1)));
			dictionary.Add(bpeuss.vskuhw("", 63141), Fixed(bpeusp.vskuhm(1)));
			dictionary.Add(bpeuss.vskuhw("", 57742), Fixed(bpeusp.vskuhm(1)));
			dictionary.Add(bpeuss.vskuhw("", 59225), Fixed(bpeusp.vskuhm(1)));
			dictionary.Add(bpeuss.vskuhw("", 57467), Fixed(bpeusp.vskuhm(1)));
			dictionary.Add(bpeuss.vskuhw("", 62794), Fixed(bpeusp.vskuhm(1)));
			dictionary.Add(bpeuss.vskuhw("", 60655), Fixed(bpeusp.vskuhm(1)));
			dictionary.Add(bpeuss.vskuhw("", 63351), Fixed(bpeusp.vskuhm(1)));
			dictionary.Add(bpeuss.vskuhw("", 61389), Fixed(bpeusp.vskuhm(1)));
			dictionary.Add(bpeuss.vskuhw("", 63121), Fixed(bpeusp.vskuhm(1)));
			dictionary.Add(bpeuss.vskuhw("", 58541), Fixed(bpeusp.vskuhm(1)));
			dictionary.Add(bpeuss.vskuhw("", 58708), Fixed(bpeusp.vskuhm(1)));
			dictionary.Add(bpeuss.vskuhw("", 61418), Fixed(bpeusp.vskuhm(1)));
			dictionary.Add(bpeuss.vskuhw("", 62534), Fixed(bpeusp.vskuhm(1)));
			dictionary.Add(bpeuss.vskuhw("", 57680), Fixed(bpeusp.vskuhm(1)));
			dictionary.Add(bpeuss.vskuhw("", 57818), Fixed(bpeusp.vskuhm(1)));
			dictionary.Add(bpeuss.vskuhw("", 58146), Fixed(bpeusp.vskuhm(1)));
			dictionary.Add(bpeuss.vskuhw("", 61860), Fixed(bpeusp.vskuhm(1)));
			dictionary.Add(bpeuss.vskuhw("", 61487), Fixed(bpeusp.vskuhm(1)));
			dictionary.Add(bpeuss.vskuhw("", 58211), Fixed(bpeusp.vskuhm(1)));
			dictionary.Add(bpeuss.vskuhw("", 58323), Fixed(bpeusp.vskuhm(1)));
			dictionary.Add(bpeuss.vskuhw("", 59174), Variable(bpeusp.vskuhm(93)));
			dictionary.Add(bpeuss.vskuhw("", 59172), Variable(bpeusp.vskuhm(138)));
			dictionary.Add(bpeuss.vskuhw("", 58858), Variable(bpeusp.vskuhm(93)));
			dictionary.Add(bpeuss.vskuhw("", 57725), Variable(bpeusp.vskuhm(138)));
			dictionary.Add(bpeuss.vskuhw("", 58235), Variable(bpeusp.vskuhm(115)));
			OtherMediumCodes = dictionary;

			dictionary = new Dictionary<string, object[]>();
			dictionary.Add(bpeuss.vskuhw("", 58067), Fixed(bpeusp.vskuhm(105)));
			dictionary.Add(bpeuss.vskuhw("", 61833), Variable(bpeusp.vskuhm(115)));
			dictionary.Add(bpeuss.vskuhw("", 60029), Fixed(bpeusp.vskuhm(44)));
			dictionary.Add(bpeuss.vskuhw("", 58782), Fixed(bpeusp.vskuhm(49)));
			dictionary.Add(bpeuss.vskuhw("", 58505), Variable(bpeusp.vskuhm(8)));
			dictionary.Add(bpeuss.vskuhw("", 62109), Variable(bpeusp.vskuhm(115)));
			dictionary.Add(bpeuss.vskuhw("", 62622), Variable(bpeusp.vskuhm(115)));
			dictionary.Add(bpeuss.vskuhw("", 61201), Fixed(bpeusp.vskuhm(1)));
			dictionary.Add(bpeuss.vskuhw("", 63061), Fixed(bpeusp.vskuhm(138)));
			dictionary.Add(bpeuss.vskuhw("", 61889), Variable(bpeusp.vskuhm(115)));
			dictionary.Add(bpeuss.vskuhw("", 63229), Variable(bpeusp.vskuhm(91)));
			dictionary.Add(bpeuss.vskuhw("", 62744), Fixed(bpeusp.vskuhm(138)));
			dictionary.Add(bpeuss.vskuhw("", 59494), Variable(bpeusp.vskuhm(88)));
			dictionary.Add(bpeuss.vskuhw("", 63068), Fixed(bpeusp.vskuhm(1)));
			dictionary.Add(bpeuss.vskuhw("", 60219), Fixed(bpeusp.vskuhm(44)));
			dictionary.Add(bpeuss.vskuhw("", 62025), Fixed(bpeusp.vskuhm(3)));
			dictionary.Add(bpeuss.vskuhw("", 60141), Variable(bpeusp.vskuhm(156)));
			dictionary.Add(bpeuss.vskuhw("", 57750), Variable(bpeusp.vskuhm(156)));
			LongCodes = dictionary;
		}

		/// <summary>
		/// Builds a fixed-length entry. The boxed length goes in the slot that Format checks first,
		/// the same slot where Variable puts the marker, so the array size and slot indexes must
		/// stay in step with Variable and with the reads in Format.
		/// </summary>
		private static object[] Fixed(int fieldLength)
		{
			object[] entry = new object[bpeusp.vskuhm(0)];
			entry[bpeusp.vskuhm(2)] = fieldLength;
			return entry;
		}

		/// <summary>
		/// Builds a variable-length entry, with the marker in the shared slot and the maximum
		/// length in a second slot. Format reads that second slot only after it has seen the
		/// marker.
		/// </summary>
		private static object[] Variable(int maxFieldLength)
		{
			object[] entry = new object[bpeusp.vskuhm(3)];
			entry[bpeusp.vskuhm(2)] = VariableLengthMarker;
			entry[bpeusp.vskuhm(0)] = maxFieldLength;
			return entry;
		}

		/// <summary>
		/// Returns null for null, empty or too-short text, and for a prefix found in no table.
		/// Before each Substring it checks that the text is long enough, because Substring throws
		/// when the requested range runs past the end.
		/// </summary>
		internal static string Format(string text)
		{
			if (string.IsNullOrEmpty(text))
			{
				return null;
			}
			if (text.Length < bpeusp.vskuhm(3))
			{
				return null;
			}
			string shortCode = text.Substring(bpeusp.vskuhm(2), bpeusp.vskuhm(3));
			if (ShortCodes.ContainsKey(shortCode))
			{
				object[] entry = ShortCodes[shortCode];
				// Reference comparison with the marker. Any other value in this slot is the boxed
				// fixed length, which the int cast unboxes.
				if (entry[bpeusp.vskuhm(2)] != VariableLengthMarker)
				{
					return FormatFixedField(bpeusp.vskuhm(3), (int)entry[bpeusp.vskuhm(2)], text);
				}
				return FormatVariableField(bpeusp.vskuhm(3), (int)entry[bpeusp.vskuhm(0)], text);
			}
			// Reached only when the short lookup misses; the text must now be long enough for the
			// medium prefix.
			if (text.Length < bpeusp.vskuhm(4))
			{
				return null;
			}
			string mediumCode = text.Substring(bpeusp.vskuhm(2), bpeusp.vskuhm(4));
			if (MediumCodes.ContainsKey(mediumCode))
			{
				object[] entry = MediumCodes[mediumCode];
				if (entry[bpeusp.vskuhm(2)] == VariableLengthMarker)
				{
					return FormatVariableField(bpeusp.vskuhm(4), (int)entry[bpeusp.vskuhm(0)], text);
				}
				return FormatFixedField(bpeusp.vskuhm(4), (int)entry[bpeusp.vskuhm(2)], text);
			}
			// Uses the same prefix as the MediumCodes lookup, so a key present in both tables is
			// always served by MediumCodes.
			if (OtherMediumCodes.ContainsKey(mediumCode))
			{
				object[] entry = OtherMediumCodes[mediumCode];
				if (entry[bpeusp.vskuhm(2)] == VariableLengthMarker)
				{
					// The code length passed on here matches the long-code case below, not the
					// medium case above.
					return FormatVariableField(bpeusp.vskuhm(5), (int)entry[bpeusp.vskuhm(0)], text);
				}
				return FormatFixedField(bpeusp.vskuhm(5), (int)entry[bpeusp.vskuhm(2)], text);
			}
			if (text.Length < bpeusp.vskuhm(5))
			{
				return null;
			}
			string longCode = text.Substring(bpeusp.vskuhm(2), bpeusp.vskuhm(5));
			// An unknown prefix ends parsing here. The caller in FormatFixedField then keeps only
			// the segments already formatted.
			if (!LongCodes.ContainsKey(longCode))
			{
				return null;
			}
			object[] longEntry = LongCodes[longCode];
			if (longEntry[bpeusp.vskuhm(2)] == VariableLengthMarker)
			{
				return FormatVariableField(bpeusp.vskuhm(5), (int)longEntry[bpeusp.vskuhm(0)], text);
			}
			return FormatFixedField(bpeusp.vskuhm(5), (int)longEntry[bpeusp.vskuhm(2)], text);
		}

		/// <summary>
		/// Splits off one segment whose value has exactly fieldLength characters after a
		/// codeLength-character code. For example, with codeLength 2, fieldLength 6 and 12
		/// characters of text, the value is characters 2 through 7. The rest is characters 8
		/// through 11, which is formatted recursively.
		/// </summary>
		private static string FormatFixedField(int codeLength, int fieldLength, string text)
		{
			if (text.Length < codeLength)
			{
				return null;
			}
			string code = text.Substring(bpeusp.vskuhm(2), codeLength);
			// A value cut short by the end of the text yields null, so the caller drops this whole
			// segment rather than emitting a partial value.
			if (text.Length < codeLength + fieldLength)
			{
				return null;
			}
			string value = text.Substring(codeLength, fieldLength);
			// Empty when the value ends the text; Format then returns null for it, and the
			// recursion stops.
			string rest = text.Substring(codeLength + fieldLength);
			// The code is placed between two literal pieces and followed directly by the value.
			string formatted = bpeuss.vskuhw("", 58581) + code + bpeuss.vskuhw("", 57378) + value;
			// Recursion runs once per segment, so the call depth grows with the number of segments
			// in the text.
			string formattedRest = Format(rest);
			// A null rest means either that no text is left or that the trailing text could not be
			// parsed. In both cases only this segment is returned, so unparsed trailing text is
			// silently dropped.
			if (formattedRest != null)
			{
				return formatted + formattedRest;
			}
			return formatted;
		}
	}
}
