/*
 * Converts between hexadecimal text and byte arrays. Decode reads two characters per byte, high
 * nibble first, and pads odd-length text with a leading zero. Encode writes each byte as two
 * uppercase digits. TryDecode wraps Decode and turns any exception into a false result. Decoding
 * accepts either letter case, so encoded text decodes back to the same bytes.
 */
using System;
using IronOcr;
using System.Text;

namespace IronOcr.Extensions
{
    internal sealed class HexCodec : Codec
    {
        /// <summary>Attempts to decode hexadecimal input.</summary>
        public static bool TryDecode(string input, out byte[] output)
        {
            var result = default(bool);
            output = null;

            // Any exception from Decode, such as null input or a non-hex character, leaves output
            // null and result false.
            try
            {
                var s = new HexCodec();
                output = s.Decode(input);
                result = true;
            }
            catch (Exception ex)
            {
            }

            return result;
        }

        /// <summary>Decodes hexadecimal text into binary data.</summary>
        public byte[] Decode(string input)
        {
            var result = default(byte[]);

            if (input == null)
            {
                throw new ArgumentNullException(nameof(input));
            }

            // Rounding up gives one byte per character pair. For "ABC" the size is 2, and padding
            // makes "0ABC", which decodes to 0x0A, 0xBC. Empty input yields an empty array.
            var sizeInBytes = (input.Length + 1) / 2;
            result = new byte[sizeInBytes];
            input = input.PadLeft(sizeInBytes * 2, '0');

            for (var i = 0; i < input.Length; i += 2)
            {
                var high = ParseHexDigit(input[i]);
                var low = ParseHexDigit(input[i + 1]);
                result[i / 2] = (byte)(high << 4 | low);
            }

            return result;
        }

        /// <summary>Encodes binary data as hexadecimal text.</summary>
        public string Encode(byte[] data)
        {
            if (data == null)
            {
                throw new ArgumentNullException(nameof(data));
            }

            var p = new StringBuilder(data.Length * 2);
            for (var i = 0; i < data.Length; i++)
            {
                var d = data[i];
                // High nibble first, so 0x3F becomes '3' then 'F'.
                p.Append(ToHexDigit((byte)(d >> 4)));
                p.Append(ToHexDigit((byte)(d & 15)));
            }

            return p.ToString();
        }

        public bool IsValidChar(char value)
        {
            return IsHexDigit(value);
        }

        private static int ParseHexDigit(char qn)
        {
            // The exclusive bounds select 'A'–'F', then '0'–'9', then 'a'–'f'; any other character
            // throws.
            if (qn > '@' && qn < 'G')
            {
                return qn - 'A' + 10;
            }
            if (qn > '/' && qn < ':')
            {
                return qn - '0';
            }
            if (qn > '`' && qn < 'g')
            {
                return qn - 'a' + 10;
            }

            throw new ArgumentException("Invalid hexadecimal character.", nameof(qn));
        }

        private static char ToHexDigit(byte qo)
        {
            if (qo < 10)
            {
                return (char)(qo + '0');
            }
            // Values 10–15 map to uppercase 'A'–'F'.
            return (char)(qo + 'A' - 10);
        }

        /// <summary>
        /// Uses the same ranges as ParseHexDigit, so a character passes here exactly when it would
        /// parse.
        /// </summary>
        private static bool IsHexDigit(char qp)
        {
            if (qp > '@' && qp < 'G')
            {
                return true;
            }
            if (qp > '/' && qp < ':')
            {
                return true;
            }
            if (qp > '`' && qp < 'g')
            {
                return true;
            }
            return false;
        }
    }
}
