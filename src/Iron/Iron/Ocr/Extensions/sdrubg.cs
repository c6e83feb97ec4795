/*
 * Converts between bytes and text over a fixed alphabet by treating the data as a bit stream. Each
 * character carries bitsPerChar bits, derived from the alphabet length. aobfqj reads characters
 * back into bytes. aobfqk writes bytes out as characters, optionally padded to a multiple of the
 * aaxlig(10) width. The static tables are built once in field order and then only read.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class sdrubg
    {
        private static readonly char[] alphabet = sdruhm.aaxlid(34648).ToCharArray();
        /// <summary>
        /// Assumes a power-of-two alphabet length, so that Length - 1 is an all-ones mask; with 16
        /// characters it would be 15, which keeps the low four bits.
        /// </summary>
        private static readonly int mask = alphabet.Length - sdruhn.aaxlig(1);
        private static readonly int bitsPerChar = NumberOfTrailingZeros(alphabet.Length);
        /// <summary>
        /// Filled in the static constructor, which runs after the field initializers above, so
        /// alphabet already exists when the loop reads it. A repeated character would map to its
        /// last position.
        /// </summary>
        private static readonly System.Collections.Generic.Dictionary<char, int> charIndex = new System.Collections.Generic.Dictionary<char, int>();

        static sdrubg()
        {
            for (int i = sdruhn.aaxlig(0); i < alphabet.Length; i += sdruhn.aaxlig(1))
                charIndex[alphabet[i]] = i;
        }

        /// <summary>
        /// Counts trailing zero bits by shifting left in stages and subtracting each shift that
        /// leaves a non-zero value, which narrows the count like a binary search. The last step
        /// adjusts for the top remaining bit.
        /// </summary>
        private static int NumberOfTrailingZeros(int x)
        {
            if (x == sdruhn.aaxlig(0))
            {
                return sdruhn.aaxlig(64);
            }

            int shifted;

            int count = sdruhn.aaxlig(136);
            shifted = x << sdruhn.aaxlig(34);
            if (shifted != sdruhn.aaxlig(0))
            {
                count -= sdruhn.aaxlig(34);
                x = shifted;
            }

            shifted = x << sdruhn.aaxlig(10);
            if (shifted != sdruhn.aaxlig(0))
            {
                count -= sdruhn.aaxlig(10);
                x = shifted;
            }

            shifted = x << sdruhn.aaxlig(8);
            if (shifted != sdruhn.aaxlig(0))
            {
                count -= sdruhn.aaxlig(8);
                x = shifted;
            }

            shifted = x << sdruhn.aaxlig(4);
            if (shifted != sdruhn.aaxlig(0))
            {
                count -= sdruhn.aaxlig(4);
                x = shifted;
            }

            return count - (int)((uint)(x << sdruhn.aaxlig(1)) >> sdruhn.aaxlig(136));
        }

        public static byte[] aobfqj(string input)
        {
            // Removes whitespace at both ends, one given substring and any regex matches, then
            // uppercases. Lowercase input decodes the same as uppercase, as long as the alphabet
            // has uppercase letters.
            input = input.Trim().Replace(sdruhm.aaxlid(34677), "");
            input = System.Text.RegularExpressions.Regex.Replace(input, sdruhm.aaxlid(34572), "");
            input = input.ToUpper();
            if (input.Length == sdruhn.aaxlig(0))
                return new byte[sdruhn.aaxlig(0)];
            int length = input.Length;
            // Integer division drops trailing bits that do not fill a whole output unit, so they
            // never reach the result.
            int byteCount = length * bitsPerChar / sdruhn.aaxlig(10);
            var result = new byte[byteCount];
            int buffer = sdruhn.aaxlig(0);
            int next = sdruhn.aaxlig(0);
            int bitsLeft = sdruhn.aaxlig(0);
            var chars = input.ToCharArray();
            for (int i = sdruhn.aaxlig(0); i < chars.Length; i += sdruhn.aaxlig(1))
            {
                var c = chars[i];
                if (!charIndex.ContainsKey(c))
                    throw new ybjaxs(sdruhm.aaxlid(34564) + c);
                buffer <<= bitsPerChar & sdruhn.aaxlig(136);
                buffer |= charIndex[c] & mask;
                bitsLeft += bitsPerChar;
                if (bitsLeft >= sdruhn.aaxlig(10))
                {
                    // Takes the oldest complete unit from the top of the pending bits; the byte
                    // cast keeps only the low bits, so older bits left higher in buffer don't
                    // leak.
                    result[next++] = (byte)(buffer >> ((bitsLeft - sdruhn.aaxlig(10)) & sdruhn.aaxlig(136)));
                    bitsLeft -= sdruhn.aaxlig(10);
                }
            }

            return result;
        }

        public static string aobfqk(byte[] input, bool pad = false)
        {
            // Empty input encodes to an empty string without padding, even when pad is true.
            if (input.Length == sdruhn.aaxlig(0))
                return "";
            // Inputs at or above the aaxlig(1112) length are rejected before any work.
            if (input.Length >= sdruhn.aaxlig(1112))
                throw new ArgumentOutOfRangeException(sdruhm.aaxlid(34601));
            // Rounds the bit count up to whole characters; this is only the builder's starting
            // capacity.
            int outputLength = (input.Length * sdruhn.aaxlig(10) + bitsPerChar - sdruhn.aaxlig(1)) / bitsPerChar;
            var result = new System.Text.StringBuilder(outputLength);
            int buffer = input[sdruhn.aaxlig(0)];
            int next = sdruhn.aaxlig(1);
            int bitsLeft = sdruhn.aaxlig(10);
            while (bitsLeft > sdruhn.aaxlig(0)
                || next < input.Length)
            {
                int index;
                if (bitsLeft < bitsPerChar)
                {
                    if (next < input.Length)
                    {
                        buffer <<= sdruhn.aaxlig(10);
                        buffer |= input[next++] & sdruhn.aaxlig(59);
                        bitsLeft += sdruhn.aaxlig(10);
                    }
                    else
                    {
                        // When the input is used up but fewer than bitsPerChar bits remain, zero
                        // bits are shifted in on the right so the last character is complete.
                        int padBits = bitsPerChar - bitsLeft;
                        buffer <<= padBits & sdruhn.aaxlig(136);
                        bitsLeft += padBits;
                    }
                }

                // Reads the next bitsPerChar bits from the top of the pending bits as an alphabet
                // index.
                index = mask & (buffer >> ((bitsLeft - bitsPerChar) & sdruhn.aaxlig(136)));
                bitsLeft -= bitsPerChar;
                result.Append(alphabet[index]);
            }

            if (pad)
            {
                // The modulo gives the count needed to reach the next multiple; an already aligned
                // length yields the full width, which the ternary below turns into zero.
                int padding = sdruhn.aaxlig(10) - result.Length % sdruhn.aaxlig(10);
                if (padding > sdruhn.aaxlig(0))
                {
                    result.Append(new string((char)sdruhn.aaxlig(106), padding == sdruhn.aaxlig(10) ? sdruhn.aaxlig(0) : padding));
                }
            }

            return result.ToString();
        }

        public class ybjaxs : Exception
        {
            internal ybjaxs(string message) : base(message)
            {
            }
        }
    }
}
