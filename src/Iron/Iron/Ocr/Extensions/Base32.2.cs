/*
 * Converts between byte arrays and Base32 text that uses the letters A–Z and the digits 2–7. The
 * static constructor derives Mask and Shift from the 32-letter alphabet and builds CharMap, the
 * reverse lookup from letter to index. Decode and Encode both stream bits through an int buffer,
 * five bits per character and eight per byte. Decode tolerates hyphens, lowercase letters and
 * trailing '=' padding. Encode can optionally pad its output to a multiple of eight characters.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Iron.Ocr.Extensions
{
    static class Base32
    {
        public class DecodingException : Exception
        {
            internal DecodingException(string message): base(message)
            {
            }
        }

        static readonly char[] Alphabet;

        static readonly int Mask;

        static readonly int Shift;

        static readonly Dictionary<char, int> CharMap = new Dictionary<char, int>();

        const string Separator = "-";

        static Base32()
        {
            Alphabet = "ABCDEFGHIJKLMNOPQRSTUVWXYZ234567".ToCharArray();
            // With 32 letters, Mask is 31 (binary 11111), which isolates one 5-bit character
            // index.
            Mask = Alphabet.Length - 1;
            // 32 has five trailing zero bits, so Shift is 5: each character carries five bits.
            Shift = NumberOfTrailingZeros(Alphabet.Length);

            for (var i = 0; i < Alphabet.Length; i++)
            {
                CharMap[Alphabet[i]] = i;
            }
        }

        /// <summary>
        /// Finds the lowest set bit by halving the search. A shift of 16, 8, 4 or 2 that leaves a
        /// non-zero value shows that the low bit lies in the lower part, so count drops. Example
        /// for 32 (bit 5): &lt;&lt;16 gives bit 21 (count 15), &lt;&lt;8 gives bit 29 (count 7),
        /// &lt;&lt;4 overflows to 0 and is skipped, &lt;&lt;2 gives bit 31 (count 5), and the final
        /// &lt;&lt;1 overflows to 0, so the result is 5. Zero returns 32.
        /// </summary>
        private static int NumberOfTrailingZeros(int value)
        {
            if (value == 0)
            {
                return 32;
            }

            var count = 31;
            int shifted;
            shifted = value << 16;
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

        public static byte[] Decode(string encoded)
        {
            // Removes surrounding whitespace and hyphen separators, strips trailing '=' padding
            // and upper-cases the text, so lowercase input decodes the same way.
            encoded = encoded.Trim().Replace(Separator, "");

            encoded = Regex.Replace(encoded, "[=]*$", "");
            encoded = encoded.ToUpper();

            if (encoded.Length == 0)
            {
                return new byte[0];
            }

            var encodedLength = encoded.Length;
            // The output length rounds down and drops any leftover bits that do not fill a byte.
            // For example, 8 characters give 40 bits, which is 5 bytes. 7 characters give 35 bits,
            // which is 4 bytes with 3 bits ignored.
            var outLength = encodedLength * Shift / 8;
            var result = new byte[outLength];
            var buffer = 0;
            var next = 0;
            var bitsLeft = 0;
            var chars = encoded.ToCharArray();

            for (var count = 0; count < chars.Length; count++)
            {
                var c = chars[count];

                // Any character outside the alphabet raises DecodingException, including the
                // digits 0, 1, 8 and 9.
                if (!CharMap.ContainsKey(c))
                {
                    throw new DecodingException("Character is not Base32: " + c);
                }

                // Only the low bitsLeft bits of buffer matter, and bitsLeft never exceeds 12.
                // Older bits pushed past 32 bits are lost to int overflow without changing the
                // result.
                buffer = buffer << (Shift & 0x1F);
                buffer |= CharMap[c] & Mask;
                bitsLeft += Shift;

                if (bitsLeft >= 8)
                {
                    // Emits the top 8 of the pending bits. The byte cast discards any older bits
                    // still sitting above them.
                    result[next++] = (byte) (buffer >> ((bitsLeft - 8) & 0x1F));
                    bitsLeft -= 8;
                }
            }

            return result;
        }

        public static string Encode(byte[] data, bool padOutput = false)
        {
            // Empty input yields an empty string, even when padOutput is set.
            if (data.Length == 0)
            {
                return "";
            }

            // Inputs of 2^29 bytes or more are rejected before the bit count is computed.
            if (data.Length >= 1 << 29)
            {
                throw new ArgumentOutOfRangeException(
                    "Conversion currently overflows with input arrays larger than 2**29 bytes");
            }

            // This is ceil(bits / 5), used only as the builder's capacity. For example, 1 byte (8
            // bits) gives 2 characters, and 5 bytes (40 bits) give 8.
            var outputLength = (data.Length * 8 + Shift - 1) / Shift;
            var result = new System.Text.StringBuilder(outputLength);
            int buffer = data[0];
            var next = 1;
            var bitsLeft = 8;

            // Each pass emits one character. The loop continues while unread bytes or pending bits
            // remain.
            while (bitsLeft > 0 || next < data.Length)
            {
                int index;
                if (bitsLeft < Shift)
                {
                    if (next < data.Length)
                    {
                        buffer = (buffer << 8) | (data[next++] & 0xFF);
                        bitsLeft += 8;
                    }
                    else
                    {
                        // At the end of the data, zero bits are appended on the right to complete
                        // the final 5-bit group. For a single byte, the first character takes 5
                        // bits and 3 remain; 2 zero bits are added to form the second character.
                        var pad = Shift - bitsLeft;
                        buffer = buffer << (pad & 0x1F);
                        bitsLeft += pad;
                    }
                }

                index = (Mask & (buffer >> ((bitsLeft - Shift) & 0x1F)));
                bitsLeft -= Shift;
                result.Append(Alphabet[index]);
            }

            if (padOutput)
            {
                // The remainder of length modulo 8 sets the padding. A length that is already a
                // multiple of 8 gives 8, which the ternary turns into no '='. For example, 2
                // characters get 6 '='.
                var padding = 8 - (result.Length % 8);
                if (padding > 0)
                {
                    result.Append(new string('=', padding == 8 ? 0 : padding));
                }
            }

            return result.ToString();
        }
    }
}
