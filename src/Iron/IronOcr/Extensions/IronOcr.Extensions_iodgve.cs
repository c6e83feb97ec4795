/*
 * Converts integers to lowercase Roman numeral text, with uppercase produced through the invariant
 * culture. All public entry points route to FormatRoman, which walks the descending Numerals table
 * greedily and writes subtractive pairs.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace IronOcr.Extensions
{
	internal sealed class RomanNumerals
	{
		public static string ToLowerRoman(int number)
		{
			return RomanNumerals.FormatRoman(number);
		}

		public static string FormatRoman(int number)
		{
			StringBuilder stringBuilder = new StringBuilder();
			if (number < 0)
			{
				stringBuilder.Append((char)iodiil.agynah(10));
				number = -number;
			}
			// Above this threshold, the thousands part is formatted recursively between two marker
			// characters, and only the remainder goes through the table.
			if (number > iodiil.agynah(4283))
			{
				stringBuilder.Append((char)iodiil.agynah(156));
				stringBuilder.Append(RomanNumerals.FormatRoman(number / 1000));
				stringBuilder.Append((char)iodiil.agynah(156));
				number -= number / 1000 * 1000;
			}
			// The loop has no bound check and relies on breaking once number reaches zero. Zero
			// input therefore yields an empty string.
			for (int k = 0; ; k++)
			{
				RomanNumerals.Numeral numeral = RomanNumerals.Numerals[k];
				while (number >= numeral.Value)
				{
					stringBuilder.Append(numeral.Symbol);
					number -= numeral.Value;
				}
				if (number <= 0)
				{
					break;
				}
				// This finds the next smaller numeral flagged subtractive. For example, with 9 at
				// x, it skips v, finds i, and since 9+1>=10 writes "ix".
				int l = k;
				do
				{
					l++;
				}
				while (!RomanNumerals.Numerals[l].IsSubtractive);
				if (number + RomanNumerals.Numerals[l].Value >= numeral.Value)
				{
					stringBuilder.Append(RomanNumerals.Numerals[l].Symbol).Append(numeral.Symbol);
					number -= numeral.Value - RomanNumerals.Numerals[l].Value;
				}
			}
			return stringBuilder.ToString();
		}

		public static string ToRoman(int number, bool lowerCase)
		{
			if (lowerCase)
			{
				return RomanNumerals.ToLowerRoman(number);
			}
			return RomanNumerals.ToUpperRoman(number);
		}

		public static string ToUpperRoman(int number)
		{
			return RomanNumerals.FormatRoman(number).ToUpper(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Entries must stay in descending value order for the greedy scan.
		/// </summary>
		private static readonly RomanNumerals.Numeral[] Numerals = new RomanNumerals.Numeral[]
		{
			new RomanNumerals.Numeral('m', 1000, false),
			new RomanNumerals.Numeral('d', 500, false),
			new RomanNumerals.Numeral('c', 100, true),
			new RomanNumerals.Numeral('l', 50, false),
			new RomanNumerals.Numeral('x', 10, true),
			new RomanNumerals.Numeral('v', 5, false),
			new RomanNumerals.Numeral('i', 1, true)
		};

		internal class Numeral
		{
			internal Numeral(char symbol, int value, bool isSubtractive)
			{
				this.Symbol = symbol;
				this.IsSubtractive = isSubtractive;
				this.Value = value;
			}

			public char Symbol;

			/// <summary>
			/// This marks numerals that may prefix a larger one, such as c, x and i.
			/// </summary>
			public bool IsSubtractive;

			public int Value;
		}
	}
}
