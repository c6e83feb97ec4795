using System;
using System.Collections.Generic;
using System.Text;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// A actual converter that converts Byte arrays to Base32 Strings and vice versa.
    /// </summary>
    internal static class Base32Encoding
    {
        private static readonly char[] sources = "ABCDEFGHIJKLMNOPQRSTUVWXYZ234567".ToCharArray();
        private static readonly int _mask;
        private static readonly int _shift;
        private static readonly Dictionary<char, int> _charMap = new Dictionary<char, int>();
        const string _extra = "-";

        static Base32Encoding()
        {
            sources = "ABCDEFGHIJKLMNOPQRSTUVWXYZ234567".ToCharArray();
            // Gives 31. This works as a bit mask only because the alphabet length is a power of
            // two.
            _mask = (sources.Length - 1);
            // A 32-character alphabet gives 5 bits per character.
            _shift = CalculateShift(sources.Length);
            for (int i = 0; i < sources.Length; i++)
            {
                _charMap[sources[i]] = i;
            }
        }

        /// <summary>
        /// Calculates the number of bits each character encodes (the trailing zero bits of the alphabet length).
        /// </summary>
        private static int CalculateShift(int sourcesLength)
        {
            // A zero length would otherwise loop forever, because 0 & 1 is always 0.
            if (sourcesLength == 0) return 32;
            var shift = 0;
            while ((sourcesLength & 1) == 0)
            {
                sourcesLength >>= 1;
                shift++;
            }
            return shift;
        }

        /// <summary>
        /// Decodes a Base32 string into bytes.
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static byte[] ToBytes(string input)
        {
            // Padding is stripped wherever it appears, not only at the end.
            input = input.Trim().Replace("=", "");
            // Removes lone UTF-16 surrogate code units before the character lookup.
            input = System.Text.RegularExpressions.Regex.Replace(input, @"\p{Cs}", "");
            input = input.ToUpper();

            if (input.Length == 0)
                return new byte[] { };

            var outputLength = input.Length;

            /* Base32 encode each individual character as 5 bits of output */
            /* output is of type double as length is calculated in bits */
            var outputBytes = (int)(outputLength * _shift / (double)8); // = output length of byte array
            var returnArray = new byte[outputBytes];

            var buffer = 0x0000;
            var next = 0;
            var bitsLeft = 0;

            var vv = input.ToCharArray();

            for (int i = 0; i < vv.Length; i++)
            {
                var currentChar = vv[i];

                // Any character outside the alphabet, after trimming and upper-casing, aborts the
                // whole decode.
                if (!_charMap.ContainsKey(currentChar))
                {
                    throw new Base32DecodingException($"Invalid character found: {currentChar.ToString()}");
                }

                buffer <<= _shift;

                buffer |= _charMap[currentChar] & _mask;

                bitsLeft += _shift;

                if (bitsLeft >= 8)
                {
                    // The buffer is never cleared. The byte cast keeps only the 8 bits just
                    // completed, so stale higher bits do not matter.
                    returnArray[next++] = (byte)(buffer >> (bitsLeft - 8));
                    bitsLeft -= 8;
                }
            }

            return returnArray;
        }

        public static string ReturnString(byte[] input, bool hasPadding = false)
        {
            // An empty input returns an empty string even when padding is requested.
            if (input.Length == 0)
            {
                return "";
            }

            /* Calculating length of encoded character array */
            if (input.Length >= 123)
            {
                throw new ArgumentOutOfRangeException("input is too large.");
            }

            /* each source character equals 5 bits of output. byte = 8 bits of input */
            var outputLength = (input.Length * 8 + _shift - 1) / _shift; // = encode char array length

            var returnString = new StringBuilder(outputLength);

            int buffer = input[0];
            var next = 1;
            var bitsLeft = 8;

            while (bitsLeft > 0 || next < input.Length)
            {
                if (bitsLeft < _shift)
                {
                    if (next < input.Length)
                    {
                        buffer <<= 8;
                        buffer |= input[next++] & 0xff;
                        bitsLeft += 8;
                    }
                    else
                    {
                        // When the input runs out, the last group is filled with zero bits up to a
                        // full 5 bits.
                        var pad = _shift - bitsLeft;

                        buffer <<= pad;
                        bitsLeft += pad;
                    }
                }

                var index = _mask & (buffer >> (bitsLeft - _shift));
                bitsLeft -= _shift;

                returnString.Append(sources[index]);   // base32 encode
            }


            if (hasPadding)
            {
                // Pads to a multiple of 8 characters. For example, 2 characters get 6 '='. 8
                // characters give 8 here, which is mapped to no padding.
                var paddingLength = 8 - (returnString.Length % 8);

                if (paddingLength > 0)
                    returnString.Append(new string('=', paddingLength == 8 ? 0 : paddingLength));
            }

            return returnString.ToString();
        }


        /// <summary>
        /// Thrown when a Base32 string holds an invalid character.
        /// </summary>
        public class Base32DecodingException : Exception
        {
            internal Base32DecodingException(string message) : base(message)
            {
            }
        }
    }
}
