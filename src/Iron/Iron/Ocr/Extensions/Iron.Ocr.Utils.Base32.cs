/*
 * Converts between byte arrays and text in a 32-character alphabet taken from lnaaxk.lnatiwo,
 * packing 5 bits per character with the most significant bits first. The static constructor builds
 * the alphabet, mask, bit width and reverse lookup table before either method can run.
 * ToBase32String shifts bytes into an int accumulator and emits 5-bit groups, padding the last
 * group with zeros. FromBase32String reverses this and drops trailing bits that don't fill a whole
 * byte.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Encodes and decodes Base32 strings.
    /// </summary>
    internal static class Base32
    {
        private static readonly char[] Chars; // Base32 alphabet
        private static readonly int CharMask; // 31
        private static readonly int BitsPerChar; // 5

        // Used to translate character back to original byte.
        private static readonly Dictionary<char, int> CharToValueDict = new Dictionary<char, int>();

        private const string Separator = "-";

        /// <summary>
        /// Binary search for the lowest set bit. Trace for 32: shifting by 16 is nonzero, so bshift
        /// becomes 15; shifting by 8 is nonzero, giving 7. Shifting by 4 overflows to zero and
        /// changes nothing. Shifting by 2 is nonzero, giving 5. The final bit term is 0, so the
        /// result is 5.
        /// </summary>
        private static int NumberOfTrailingZeros(int i)
        {
            if (i == 0) return 32;
            int temp, bshift = 31;
            temp = i << 16; if (temp != 0) { bshift -= 16; i = temp; }
            temp = i << 8; if (temp != 0) { bshift -= 8; i = temp; }
            temp = i << 4; if (temp != 0) { bshift -= 4; i = temp; }
            temp = i << 2; if (temp != 0) { bshift -= 2; i = temp; }
            return bshift - (int)((uint)(i << 1) >> 31);
        }

        static Base32()
        {
            Chars = lnaaxk.lnatiwo.ToCharArray();
            // Length minus one works as a mask only when the length is a power of two. A length of
            // 32 gives mask 31 and width 5.
            CharMask = Chars.Length - 1; // 31
            BitsPerChar = NumberOfTrailingZeros(Chars.Length); // 5
            for (var i = 0; i < Chars.Length; i++)
                CharToValueDict[Chars[i]] = i;
        }

        /// <summary>
        /// Returns a byte array containing the decoded data 
        /// </summary>
        /// <param name="str">Base32 string</param>
        /// <returns></returns>
        public static byte[] FromBase32String(string str)
        {
            // Input is normalized before lookup: trimmed, stripped of lnaaxk.lnatiwp and of
            // matches for the pattern lnaaxk.lnatkcb, then uppercased.
            str = str.Trim()
                .Replace(lnaaxk.lnatiwp, "");
            str = System.Text.RegularExpressions.Regex.Replace(str, lnaaxk.lnatkcb, "");
            str = str.ToUpper();
            if (str.Length == 0) return new byte[0]; // Empty array
            var charCount = str.Length;
            // Rounds down: 8 characters give 40 bits, which is 5 bytes. 3 characters give 15 bits,
            // so 1 byte, and the last 7 bits are dropped.
            var outByteCount = (charCount * BitsPerChar) / 8;
            var resultsBytes = new byte[outByteCount];
            int bits = 0, nextResultByteIndex = 0, bitsRemaining = 0;
            var inputCharArray = str.ToCharArray();
            for (var i = 0; i < inputCharArray.Length; i++)
            {
                var chr = inputCharArray[i];
                // Throws FromBase32Exception with the offending character appended to
                // lnaaxk.lnatkau.
                if (!CharToValueDict.ContainsKey(chr))
                    throw new FromBase32Exception(lnaaxk.lnatkau + chr);
                // The accumulator keeps shifting left and its high bits may fall off. This does no
                // harm, because only the low bitsRemaining bits (never more than 12) are read and
                // the byte cast drops the rest.
                bits = bits << BitsPerChar;
                bits |= CharToValueDict[chr] & CharMask;
                bitsRemaining += BitsPerChar;
                if (bitsRemaining >= 8)
                {
                    resultsBytes[nextResultByteIndex++] =
                        (byte)(bits >> (bitsRemaining - 8));
                    bitsRemaining -= 8;
                }
            }
            return resultsBytes;
        }

        /// <summary>
        /// Encodes the input data in Base32 format.
        /// </summary>
        /// <param name="bytes">The data to be encoded</param>
        /// <param name="pad">Include Padding</param>
        /// <returns>Base32 encoded string</returns>
        public static string ToBase32String(byte[] bytes, bool pad = false)
        {
            if (bytes.Length == 0) return "";
            // Rejects inputs whose length is at or above the limit returned by
            // lnabdo.iciglu(1121).
            if (bytes.Length >= lnabdo.iciglu(1121))
                throw new ArgumentOutOfRangeException(lnaaxk.lnatkbr);
            // 8 bits per byte / 5 bits per char + rounding
            var charCount = ((bytes.Length * 8) + BitsPerChar - 1) / BitsPerChar;
            var result = new StringBuilder(charCount);

            var inputByteArray = bytes;
            // The accumulator starts with the first byte loaded. The loop runs while bits are
            // still unread or bytes remain.
            int shiftValue = inputByteArray[0];
            int nextInByteIndex = 1, bitsRemaining = 8;
            while (bitsRemaining > 0 || nextInByteIndex < inputByteArray.Length)
            {
                if (bitsRemaining < BitsPerChar)
                {
                    if (nextInByteIndex < inputByteArray.Length)
                    {
                        shiftValue = shiftValue << 8;
                        // Appends the next byte below the bits already held.
                        shiftValue = shiftValue | inputByteArray[nextInByteIndex++] & 0xFF;
                        bitsRemaining += 8;
                    }
                    else
                    {
                        // No bytes left... we pad
                        int padSize = BitsPerChar - bitsRemaining;
                        shiftValue = shiftValue << (padSize);
                        bitsRemaining += padSize;
                    }
                }
                var curResultCharIndex = CharMask & (shiftValue >> (bitsRemaining - BitsPerChar));
                bitsRemaining -= BitsPerChar;
                result.Append(Chars[curResultCharIndex]);
            }
            if (pad)
            {
                // Pads to a multiple of 8 characters. 2 characters get 6 '=' signs; at an exact
                // multiple the value 8 maps to no padding.
                int paddingLeft = 8 - (result.Length % 8);
                if (paddingLeft > 0)
                    result.Append(new string('=',
                        paddingLeft == 8 ? 0 : paddingLeft));
            }
            return result.ToString();
        }

        public class FromBase32Exception : Exception
        {
            internal FromBase32Exception(string message) : base(message)
            {
            }
        }
    }
}
