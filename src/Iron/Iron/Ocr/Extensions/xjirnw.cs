/*
 * Converts between byte arrays and text in a power-of-two alphabet read from xjirwl, where each
 * character carries bitsPerChar bits. Decoding packs those bits back into bytes, and encoding
 * slices bytes into characters. charIndex is filled once in the static constructor and maps each
 * character back to its position. xjirny uses the encoder to turn hash values into text.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace Iron.Ocr.Extensions
{
    internal static class xjirnw
    {
        private static readonly char[] alphabet
            = xjirwl.pdciqh(46252).ToCharArray();

        /// <summary>
        /// For an alphabet of length 2^k, mask keeps the low k bits of an index and bitsPerChar is
        /// k. A length that is not a power of two breaks both.
        /// </summary>
        private static readonly int mask = alphabet.Length - xjirwm.pdciqk(1);
        private static readonly int bitsPerChar = NumberOfTrailingZeros(alphabet.Length);
        /// <summary>
        /// If the alphabet repeats a character, the later position wins.
        /// </summary>
        private static readonly Dictionary<char, int> charIndex = new Dictionary<char, int>();
        private const string separator = "-";

        static xjirnw()
        {
            for (int i = xjirwm.pdciqk(0); i < alphabet.Length; i += xjirwm.pdciqk(1))
                charIndex[alphabet[i]] = i;
        }

        /// <summary>
        /// Locates the lowest set bit by halving the search. Each shift-and-test checks whether the
        /// lower part holds a set bit, keeps that part if so and lowers the count, and the final
        /// unsigned shift settles the last bit.
        /// </summary>
        private static int NumberOfTrailingZeros(int value)
        {
            if (value == 0) return xjirwm.pdciqk(24);

            int result = xjirwm.pdciqk(109), tmp;

            tmp = value << xjirwm.pdciqk(23);
            if (tmp != 0) { result -= xjirwm.pdciqk(23); value = tmp; }

            tmp = value << xjirwm.pdciqk(10);
            if (tmp != 0) { result -= xjirwm.pdciqk(10); value = tmp; }

            tmp = value << xjirwm.pdciqk(8);
            if (tmp != 0) { result -= xjirwm.pdciqk(8); value = tmp; }

            tmp = value << xjirwm.pdciqk(4);
            if (tmp != 0) { result -= xjirwm.pdciqk(4); value = tmp; }

            return result - ((value << xjirwm.pdciqk(1)) >>> xjirwm.pdciqk(109));
        }

        public static byte[] qavduv(string data)
        {
            // Strips a separator string and regex matches, then upper-cases with the current
            // culture. This lets lowercase input decode against an uppercase alphabet.
            data = data.Trim().Replace(xjirwl.pdciqh(46188), "");
            data = Regex.Replace(data, xjirwl.pdciqh(46202), "");
            data = data.ToUpper();

            if (data.Length == 0) return new byte[xjirwm.pdciqk(0)];

            int length = data.Length;
            // Floor division drops leftover bits that do not fill a whole byte, and the buffer
            // holds exactly the bytes the loop emits.
            int finalSize = (length * bitsPerChar) / xjirwm.pdciqk(10);
            byte[] buffer = new byte[finalSize];
            int buffenIndex = xjirwm.pdciqk(0);
            int guard = xjirwm.pdciqk(0);
            int status = xjirwm.pdciqk(0);
            char[] array = data.ToCharArray();

            for (int i = xjirwm.pdciqk(0); i < array.Length; i += xjirwm.pdciqk(1))
            {
                char c = array[i];
                // Any character outside the alphabet after cleanup aborts the decode with cfeoan
                // naming that character.
                if (!charIndex.ContainsKey(c)) throw new cfeoan(xjirwl.pdciqh(46144) + c);

                // guard grows without bound and older high bits shift out of the int. This is
                // harmless because each byte comes only from the bits just below the status count.
                guard = guard << (bitsPerChar & xjirwm.pdciqk(109));
                guard = guard | (charIndex[c] & mask);

                status += bitsPerChar;

                if (status >= xjirwm.pdciqk(10))
                {
                    // The byte cast keeps only the low eight bits of the shifted accumulator,
                    // which are the oldest pending bits.
                    buffer[buffenIndex++] = (byte)(guard >> (status - xjirwm.pdciqk(10) & xjirwm.pdciqk(109)));
                    status -= xjirwm.pdciqk(10);
                }
            }

            return buffer;
        }

        public static string qavduw(byte[] data, bool padding = false)
        {
            if (data.Length == 0) return "";
            // Inputs at or above the xjirwm limit are rejected before any output is built.
            if (data.Length >= xjirwm.pdciqk(1103))
                throw new ArgumentOutOfRangeException(xjirwl.pdciqh(46493));

            int guard;
            // Ceiling division of the total bit count by bitsPerChar gives the StringBuilder
            // capacity.
            int size = ((data.Length * xjirwm.pdciqk(10)) + bitsPerChar - xjirwm.pdciqk(1)) / bitsPerChar;
            StringBuilder sb = new StringBuilder(size);

            int otherindex = xjirwm.pdciqk(1);
            guard = data[xjirwm.pdciqk(0)];
            int left = xjirwm.pdciqk(10);

            while (left > xjirwm.pdciqk(0) || otherindex < data.Length)
            {
                // Refills when the window holds fewer bits than one character needs.
                if (left < bitsPerChar)
                {
                    // Check if we can fetch from payload
                    if (otherindex < data.Length)
                    {
                        guard = guard << xjirwm.pdciqk(10);
                        guard = guard | (data[otherindex++] & xjirwm.pdciqk(113));
                        left += xjirwm.pdciqk(10);
                    }
                    else
                    {
                        // Past the last byte, zero bits are shifted in so the final character ends
                        // in low zeros.
                        int abs = (bitsPerChar - left);
                        guard = guard << (abs & xjirwm.pdciqk(109));
                        left += abs;
                    }
                }

                // Takes the top bitsPerChar bits of the remaining window as the alphabet index.
                int index = mask & (guard >> ((left - bitsPerChar) & xjirwm.pdciqk(109)));
                left -= bitsPerChar;
                sb.Append(alphabet[index]);
            }

            if (padding)
            {
                int missing = xjirwm.pdciqk(10) - sb.Length % xjirwm.pdciqk(10);
                // When the length is already a whole block, missing equals the block size and the
                // ternary appends nothing.
                if (missing > xjirwm.pdciqk(0)) sb.Append(new string((char)xjirwm.pdciqk(73), missing == xjirwm.pdciqk(10) ? xjirwm.pdciqk(0) : missing));
            }

            return sb.ToString();
        }
        /// <summary>
        /// Thrown only by qavduv. The internal constructor keeps creation inside this assembly.
        /// </summary>
        public class cfeoan : Exception
        {
            internal cfeoan(string message) : base(message) { }
        }
    }
}
