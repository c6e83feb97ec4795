/*
 * Converts between bytes and text in the 32-character alphabet below, packing five bits per
 * character. The static constructor derives Mask (31) and Shift (5) from the alphabet length and
 * builds CharMap as the reverse lookup. Decode and Encode both read these, so a different
 * power-of-two alphabet size would change the bit width for both. Optional padding uses '-'
 * characters, which Decode strips before reading.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace Iron.Ocr.Extensions
{
    internal static class Base32
    {
        private static readonly Char[] Alphabet;
        private static readonly Int32 Mask;
        private static readonly Int32 Shift;
        private static readonly Dictionary<Char, Int32> CharMap;
        private const String PaddingMarker = "-";
        static Base32()
        {
            CharMap = new Dictionary<Char, Int32>();
            Alphabet = new Char[] // The base32 character set (RFC 4648)
            {
                'A', 'B', 'C', 'D', 'E', 'F', 'G', 'H', 'I', 'J', 'K', 'L', 'M', 'N', 'O',
                'P', 'Q', 'R', 'S', 'T', 'U', 'V', 'W', 'X', 'Y', 'Z', '2', '3', '4', '5',
                '6', '7'
            };
            Mask = Alphabet.Length - 1; // the char count minus 1
                                        // (used for Index masking)
            Shift = Base32.TrailingZeros(Alphabet.Length);
            for (Int32 i = 0; i < Alphabet.Length; ++i) // Build inverse mapping
                CharMap[Alphabet[i]] = i;
        }
        /// <summary>
        /// Finds the count by binary search: each shift tests whether the low 16, 8, 4 or 2 bits
        /// hold a set bit and lowers n to match. For 32 (binary 100000) it returns 5, which becomes
        /// Shift.
        /// </summary>
        private static Int32 TrailingZeros(Int32 value)
        {
            // Returns the number of trailing zero bits, which is the base-2 log for powers of two.
            if (value == 0) return 31;
            Int32 n = 31;
            Int32 z = value << 16;
            if (z != 0) { n -= 16; value = z; }
            z = value << 8;
            if (z != 0) { n -= 8; value = z; }
            z = value << 4;
            if (z != 0) { n -= 4; value = z; }
            z = value << 2;
            if (z != 0) { n -= 2; value = z; }
            return n - (Int32)((UInt32)(value << 1) >> 31);
        }

        public static Byte[] Decode(String input)
        {
            // Spaces, tabs, line breaks and '-' padding are removed and letters upper-cased before
            // the length is measured. The output size therefore comes from the cleaned text, and
            // input that is empty after cleanup yields an empty array.
            input = input.Trim().Replace("\u0020", ""); // spaces
            input = Regex.Replace(input, @"\t|\n|\r", ""); // control chars
            input = input.Replace(PaddingMarker, ""); // padding
            input = input.ToUpper();
            if (input.Length == 0) return new Byte[0];
            Int32 n = input.Length;
            // The byte count rounds down: 8 characters give 8*5/8 = 5 bytes, while 7 characters
            // give 35/8 = 4 bytes. Trailing bits that cannot fill a whole byte, such as the zero
            // fill Encode adds, are dropped.
            Int32 o = n * Base32.Shift / 8;
            Byte[] p = new Byte[o];
            Int32 i = 0;
            Int32 j = 0;
            Int32 k = 0;
            Char[] s = input.ToCharArray();
            for (Int32 m = 0; m < s.Length; ++m)
            {
                Char q = s[m];
                // Any character outside the alphabet, such as '0', '1' or '8', raises
                // ParseException rather than being skipped.
                if (!CharMap.ContainsKey(q))
                    throw new Base32.ParseException("Invalid character found in string: " + q);
                // i accumulates bits and k counts how many are still unread; once eight are held,
                // the top eight of those k bits become the next byte. Only the low k bits are ever
                // read, so earlier bits shifting out of the 32-bit int do not matter.
                i <<= Base32.Shift;
                i |= CharMap[q] & Base32.Mask;
                k += Base32.Shift;
                if (k >= 8)
                {
                    p[j++] = (Byte)(i >> (k - 8));
                    k -= 8;
                }
            }
            return p;
        }

        public static String Encode(Byte[] input, Boolean addPadding = false)
        {
            if (input.Length == 0) return "";
            if (input.Length >= 1152329)
                throw new ArgumentOutOfRangeException("Data too long");
            // Capacity is the character count rounded up: 2 bytes are 16 bits, so (16 + 4) / 5 = 4
            // characters.
            Int32 o = ((input.Length * 8) + Base32.Shift - 1) / Base32.Shift;
            StringBuilder p = new StringBuilder(o);
            // n holds pending bits and j counts how many of them are unread. The first byte is
            // loaded here, which is why empty input must return before this point.
            Int32 n = input[0], k = 1, j = 8;
            Int32 i;
            while (j > 0 || k < input.Length)
            {
                if (j < Base32.Shift) // Output has remainder/extra bits?
                {
                    if (k < input.Length) // Have more data to process in encoding?
                    {
                        n <<= 8; // Make room for next 8-bit byte
                        n |= input[k++] & 0xFF;
                        j += 8;
                    }
                    else
                    {
                        // Once input is exhausted and fewer than five bits remain, they are
                        // shifted up to a full group. For a single byte, the last 3 bits plus 2
                        // zero bits form a second character.
                        i = Base32.Shift - j;
                        n <<= i;
                        j += i; // effectively pads with zeros
                    }
                }
                i = Base32.Mask & (n >> (j - Base32.Shift));
                j -= Base32.Shift;
                p.Append(Alphabet[i]);
            }
            if (addPadding)
            {
                // Final padding
                Int32 m = 8 - (p.Length % 8);
                // Pads to a multiple of eight characters; when the length is already a multiple, m
                // is 8 and nothing is added. A one-byte input gives two characters followed by six
                // '-' marks.
                if (m > 0) p.Append(new string('-', m == 8 ? 0 : m));
            }
            return p.ToString();
        }

        ///<summary>
        ///  Base32 parsing or decoding exception
        ///</summary>
        public class ParseException : Exception
        {
            ///<summary>
            /// Accepting constructor
            ///</summary>
            internal ParseException(String message) :
                base(message)
            {
            }
        }
    }
}
