/*
 * Converts between byte arrays and text written in a 32-character alphabet, five bits per
 * character. The static constructor builds the character-to-value lookup and derives the mask and
 * bit width from the alphabet size. ToBase64 packs bytes into 5-bit groups, most significant
 * first, and can pad the result with '-' to a multiple of eight characters. FromBase64 removes
 * that padding and any whitespace and unpacks the groups back into bytes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Iron.Ocr.Extensions
{
    internal static class Base64Converter
    {
        /// <summary>
        /// Padding symbol that ToBase64 appends and FromBase64 removes before decoding, so padded
        /// and unpadded text decode alike.
        /// </summary>
        private const string PaddingCharacter = "-";
        private const string Base32Alphabet = "ABCDEFGHIJKLMNOPQRSTUVWXYZ234567";

        /// <summary>
        /// A character's position in this array is the 5-bit value it encodes, e.g. 'A' is 0 and
        /// '7' is 31.
        /// </summary>
        private static readonly char[] Base32CharacterSet = Base32Alphabet.ToCharArray();

        /// <summary>
        /// Mask for one character's value: 32 - 1 = 31, binary 11111.
        /// </summary>
        private static readonly int _charsetMaxDecimal;
        private static readonly int _charsetLength;

        private static readonly Dictionary<char, int> CharToDecimal;  // cache up character to decimal

        /// <summary>
        /// Fills the lookup from alphabet positions; the mask and bit width both derive from the
        /// alphabet length of 32.
        /// </summary>
        static Base64Converter()
        {
            CharToDecimal = new Dictionary<char, int>();


            _charsetMaxDecimal = Base32CharacterSet.Length - 0x1; // charset == 5bits
            _charsetLength = BitLength(Base32CharacterSet.Length); // 5

            for (var i = 0; i < Base32CharacterSet.Length; i++)
                CharToDecimal[Base32CharacterSet[i]] = i;
        }

        /// <summary>
        /// Returns the number of trailing zero bits of this number
        /// </summary>
        private static int BitLength(int i)
        {
            // Zero has no set bit, so all 32 bits count as trailing zeros.
            if (i == 0) return sizeof(int) * 8;

            // Narrows the position of the lowest set bit by halving: a nonzero shift means a set
            // bit lies in the low part, so the count drops. For 32, the steps give 31 - 16 - 8 - 2
            // = 5.
            int bits = 31;
            int shifted = i << 16;
            if (shifted != 0)
            {
                bits -= 16;
                i = shifted;
            }
            shifted = i << 8;
            if (shifted != 0)
            {
                bits -= 8;
                i = shifted;
            }
            shifted = i << 4;
            if (shifted != 0)
            {
                bits -= 4;
                i = shifted;
            }
            shifted = i << 2;
            if (shifted != 0)
            {
                bits -= 2;
                i = shifted;
            }
            // Subtracts one more when bit 30 of the shifted value is set, settling the last
            // possible position.
            return bits - (int)((uint)(i << 1) >> 31);
        }

        /// <summary>
        /// Decodes the encoded ASCII complient string to it's byte array representation.
        /// </summary>
        /// <param name="_encodedStr">An ASCII string encoded using .</param>
        /// <returns>The decoded byte array value of the given encoded string</returns>
        public static Byte[] FromBase64(String _encodedStr)
        {
            // Removes '-' padding and outer whitespace, then inner whitespace, so padded or
            // line-split text decodes the same. A null argument throws NullReferenceException at
            // Trim.
            _encodedStr = _encodedStr.Trim().Replace(PaddingCharacter, "");
            _encodedStr = System.Text.RegularExpressions.Regex.Replace(_encodedStr, @"\s+", "");
            // Input made only of padding or whitespace yields an empty array.
            if (_encodedStr == "")
                return new Byte[] { };
            // Uppercasing lets lowercase letters match the uppercase-only lookup.
            _encodedStr = _encodedStr.ToUpper();

            // calculate required initial buffer (bits / 8 = bytes)
            int inBuffSct = _encodedStr.Length;
            // Output length is floor(chars × 5 / 8), so leftover bits that do not fill a byte are
            // dropped; 2 characters give 10 bits and 1 byte.
            int dByteSct = inBuffSct * _charsetLength/ 8;
            Byte[] dByteArr = new Byte[dByteSct]; // decoded bytes

            int ch = 0;
            int indx = 0;
            int bits = 0;
            char[] charSet = _encodedStr.ToCharArray();
            foreach (var _char in charSet)
            {
                // Any character outside the alphabet, such as '0' or '8', throws and no partial
                // result is returned.
                if (CharToDecimal.ContainsKey(_char) == false)
                    throw new Base64ConverterException("Invalid character encountered: " + _char);
                ch = ch << _charsetLength; // start processing
                ch |= CharToDecimal[_char] & _charsetMaxDecimal;
                bits += _charsetLength;
                if (bits < 8) continue;
                // Once 8 bits are pending, the top 8 become the next byte. For "ME": M=12 gives
                // bits=5, then E=4 gives ch=388 and bits=10, so the byte is 388>>2 = 97 and 2 bits
                // stay unused.
                dByteArr[indx++] = (Byte)(ch >> bits - 8 & 0xff);
                bits -= 8;
            }

            return dByteArr;
        }

        public static String ToBase64(Byte[] _input, Boolean useSemiColonPadding = false)
        {
            if (_input.Length == 0)
                return "";

            // Inputs of 0x108 bytes or more are rejected before any encoding.
            if (_input.Length >= 0x108)
                throw new ArgumentOutOfRangeException("input");

            // Capacity is ceil(bits / 5): one byte gives (8 + 4) / 5 = 2 characters.
            int encStrSctLen = (_input.Length * 8 + _charsetLength - 1) / _charsetLength; // round up        
            StringBuilder encStrSct = new StringBuilder(encStrSctLen);

            // The first byte is preloaded, so 8 bits are pending and reading resumes at index 1.
            int ch = _input[0];
            int inIndx = 1;
            int buffSct = 8;
            while (buffSct > 0 || inIndx < _input.Length)
            {
                // With fewer than 5 bits pending, the next byte is pulled in, or at the end zero
                // bits are shifted in to complete the last group.
                if (buffSct < _charsetLength)
                {
                    if (inIndx < _input.Length)
                    {
                        ch <<= 8;
                        ch = ch | _input[inIndx++] & 0xff;
                        buffSct += 8;
                    }
                    else
                    {
                        var padding = _charsetLength - buffSct;
                        ch <<= padding;
                        buffSct += padding;
                    }
                }

                // Takes the top 5 pending bits. For [97]: 97>>3 = 12 gives 'M' with 3 bits left,
                // then 2 zero bits make ch=388 and 388 & 31 = 4 gives 'E', producing "ME".
                var indx = _charsetMaxDecimal & ch >> buffSct - _charsetLength;
                buffSct -= _charsetLength;
                encStrSct.Append(Base32CharacterSet[indx]);
            }

            if (useSemiColonPadding)
            {
                // "ME" gets 6 dashes; a length already divisible by 8 yields 8, which is mapped to
                // 0 so nothing is added.
                int paddingCount = 8 - (encStrSct.Length % 8);
                if (paddingCount > 0)
                    encStrSct.Append(new String(PaddingCharacter[0], paddingCount == 8 ? 0 : paddingCount));
            }

            return encStrSct.ToString();
        }

        /// <summary>
        /// Thrown by FromBase64 for a character outside the alphabet; the internal constructor
        /// limits creation to this assembly.
        /// </summary>
        public class Base64ConverterException : Exception
        {
            internal Base64ConverterException(String message)
                : base(message)
            { }
        }
    }
}
