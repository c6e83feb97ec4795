/*
 * Converts between bytes and text drawn from an alphabet loaded when the type is initialised,
 * where each character carries bitsPerChar bits. The static constructor derives the bit width and
 * mask from the alphabet length, so that length must be a power of two, and it builds the reverse
 * lookup that Decode uses. Encode packs bytes into a bit buffer and emits one character per
 * bitsPerChar bits, filling the last group with zero bits. Decode reverses this after trimming the
 * input, removing a fixed substring and pattern matches, and upper-casing it.
 */
using System;
using System.Collections.Generic;

namespace Iron.Ocr.Extensions
{
	internal static class Base32
	{
		public class Base32Exception : Exception
		{
			internal Base32Exception(string message)
				: base(message)
			{
			}
		}

		private static readonly char[] alphabet;

		private static readonly int mask;

		private static readonly int bitsPerChar;

		private static readonly Dictionary<char, int> charIndex;

		private const string separator = "-";

		static Base32()
		{
			charIndex = new Dictionary<char, int>();
			alphabet = oxyjcg.gvdrlh(45216).ToCharArray();
			mask = alphabet.Length - 1;
			// For example, an alphabet of 16 characters gives 4 trailing zeros, so each character
			// carries 4 bits and mask is 15.
			bitsPerChar = NumberOfTrailingZeros(alphabet.Length);
			for (int i = 0; i < alphabet.Length; i++)
			{
				charIndex[alphabet[i]] = i;
			}
		}

		/// <summary>
		/// Finds the lowest set bit by binary search: each shift is kept only if bits survive it.
		/// Tracing 16: count goes 31 to 15 to 7, the 4-bit shift overflows to zero and is skipped,
		/// count goes to 5, and the final bit check subtracts 1, giving 4. Zero returns 32.
		/// </summary>
		private static int NumberOfTrailingZeros(int value)
		{
			if (value == 0)
			{
				return 32;
			}
			int count = 31;
			int shifted = value << 16;
			if (shifted != 0)
			{
				count -= 16;
				value = shifted;
			}
			shifted = value << 8;
			if (shifted != 0)
			{
				count -= 8;
				value = shifted;
			}
			shifted = value << 4;
			if (shifted != 0)
			{
				count -= 4;
				value = shifted;
			}
			shifted = value << 2;
			if (shifted != 0)
			{
				count -= 2;
				value = shifted;
			}
			return count - (int)((uint)(value << 1) >> 31);
		}

		public static byte[] Decode(string input)
		{
			input = input.Trim().Replace(oxyjcg.gvdrlh(45185), "");
			input = System.Text.RegularExpressions.Regex.Replace(input, oxyjcg.gvdrlh(45187), "");
			input = input.ToUpper();
			if (input.Length == 0)
			{
				return new byte[0];
			}
			int length = input.Length;
			// The product is divided by eight and rounded down, so bits that do not fill a whole
			// byte are dropped; 5 characters of 4 bits give 20 bits, which is 2 bytes.
			int byteCount = length * bitsPerChar / 8;
			byte[] result = new byte[byteCount];
			int buffer = 0;
			int index = 0;
			int bitsLeft = 0;
			char[] chars = input.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				char c = chars[i];
				if (!charIndex.ContainsKey(c))
				{
					// Any character outside the alphabet after upper-casing aborts the whole
					// decode with Base32Exception.
					throw new Base32Exception(oxyjcg.gvdrlh(45209) + c);
				}
				buffer <<= bitsPerChar;
				buffer |= charIndex[c] & mask;
				bitsLeft += bitsPerChar;
				if (bitsLeft >= 8)
				{
					// Takes the top eight pending bits; the byte cast discards the older bits that
					// are still held above them in buffer.
					result[index++] = (byte)(buffer >> (bitsLeft - 8));
					bitsLeft -= 8;
				}
			}
			return result;
		}

		public static string Encode(byte[] data, bool padOutput = false)
		{
			if (data.Length == 0)
			{
				return "";
			}
			// Inputs at or above a configured length limit are rejected before any encoding is
			// done.
			if (data.Length >= oxyjch.gvdrlk(1098))
			{
				throw new ArgumentOutOfRangeException(oxyjcg.gvdrlh(45285));
			}
			// The total bit count is divided by the bits per character, rounded up.
			int capacity = (data.Length * 8 + bitsPerChar - 1) / bitsPerChar;
			System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder(capacity);
			int buffer = data[0];
			int next = 1;
			int bitsLeft = 8;
			while (bitsLeft > 0 || next < data.Length)
			{
				if (bitsLeft < bitsPerChar)
				{
					if (next < data.Length)
					{
						buffer <<= 8;
						buffer |= data[next++] & oxyjch.gvdrlk(106);
						bitsLeft += 8;
					}
					else
					{
						// Once the input is used up, zero bits are shifted in to complete the
						// final group; with 5-bit characters and 3 bits left, 2 zero bits are
						// added.
						int pad = bitsPerChar - bitsLeft;
						buffer <<= pad;
						bitsLeft += pad;
					}
				}
				int index = mask & (buffer >> (bitsLeft - bitsPerChar));
				bitsLeft -= bitsPerChar;
				stringBuilder.Append(alphabet[index]);
			}
			if (padOutput)
			{
				// When the length is already a multiple of eight, padding is 8, and the
				// conditional below turns that into zero pad characters.
				int padding = 8 - stringBuilder.Length % 8;
				if (padding > 0)
				{
					stringBuilder.Append(new string((char)oxyjch.gvdrlk(64), padding == 8 ? 0 : padding));
				}
			}
			return stringBuilder.ToString();
		}
	}
}
