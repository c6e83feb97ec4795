using System;
using System.Text;

namespace Babel.Licensing
{
    /// <summary>
    /// Implements the methods for Base32 encoding.
    /// </summary>
    internal sealed class Base32Encoding : IEncoding
    {
        /// <summary>
        /// Determines whether a string can be decoded by an <see cref="IEncoding"/>.
        /// </summary>
        /// <param name="encoded">
        /// The encoded string.
        /// </param>
        /// <returns>
        /// <see langword="True"/> if the string can be decoded, otherwise <see langword="false"/>.
        /// </returns>
        public static bool CanDecode(string encoded)
        {
            _ = encoded ?? throw new ArgumentNullException(nameof(encoded));

            for (int i = 0; i < encoded.Length; ++i)
            {
                if (!IsBase32Char(encoded[i]))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Encodes a byte array to a string.
        /// </summary>
        /// <param name="bytes">
        /// The byte array to encode.
        /// </param>
        /// <returns>
        /// Returns a Base32-encoded string.
        /// </returns>
        public string Encode(byte[] bytes)
        {
            _ = bytes ?? throw new ArgumentNullException(nameof(bytes));

            StringBuilder sb = new StringBuilder();
            // Bits are taken least-significant first from each byte. currentWord minus 5 is the
            // bit offset of the next 5-bit chunk in the current byte. When it passes 8, the chunk
            // spans two bytes.
            int currentWord = 5, index = 0;
            byte currentChar;
            // No padding is written. n bytes give ceil(8n / 5) characters, so 1 byte gives 2
            // characters and 5 bytes give 8.
            while (index < bytes.Length)
            {
                if (currentWord > 8)
                {
                    currentChar = (byte)(bytes[index++] >> (currentWord - 5));
                    // At the last byte the high bits of the final chunk stay zero, because no next
                    // byte exists.
                    if (index != bytes.Length)
                    {
                        currentChar = (byte)((uint)(byte)(bytes[index] << (16 - currentWord)) >> 3 | currentChar);
                    }
                    currentWord -= 3;
                }
                else if (currentWord == 8)
                {
                    currentChar = (byte)(bytes[index++] >> 3);
                    currentWord = 5;
                }
                else
                {
                    currentChar = (byte)((uint)(byte)(bytes[index] << (8 - currentWord)) >> 3);
                    currentWord += 5;
                }
                sb.Append(GetBase32Char(currentChar));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Decodes a Base32-encoded string.
        /// </summary>
        /// <param name="encoded">
        /// The string to decode.
        /// </param>
        /// <returns>
        /// Returns a byte array decoded from the string.
        /// </returns>
        /// <exception cref="ArgumentNullException">
        /// One or more arguments is <see langword="null"/>.
        /// </exception>
        /// <exception cref="ArgumentException">
        /// One or more characters cannot be decoded.
        /// </exception>
        public byte[] Decode(string encoded)
        {
            _ = encoded ?? throw new ArgumentNullException(nameof(encoded));

            // The output length rounds down, so leftover bits that do not fill a byte are dropped.
            // For example, 2 characters give 1 byte and 8 characters give 5 bytes.
            byte[] decoded = new byte[encoded.Length * 5 / 8];

            if (encoded.Length == 0)
            {
                return decoded;
            }

            if (encoded.Length == 1)
            {
                decoded[0] = (byte)GetBase32Index(encoded[0]);
                return decoded;
            }

            // The first character supplies the low 5 bits and the second the next 5, which matches
            // the least-significant-first order of Encode.
            int i = GetBase32Index(encoded[0]) | GetBase32Index(encoded[1]) << 5;
            if (encoded.Length == 2)
            {
                decoded[0] = (byte)i;
                return decoded;
            }

            int j, a, k;
            // k is the number of valid bits buffered in i. It starts at 10 after two characters
            // and is refilled five bits at a time until at least a byte is ready.
            for (k = 10, a = 2, j = 0; j < decoded.Length; ++j)
            {
                decoded[j] = (byte)i;
                i >>= 8;
                k -= 8;

                while (k < 8 && a < encoded.Length)
                {
                    i |= GetBase32Index(encoded[a++]) << k;
                    k += 5;
                }
            }
            return decoded;
        }

        public bool IsValidChar(char ch)
        {
            return IsBase32Char(ch);
        }

        private static int GetBase32Index(char c)
        {
            int i = c;

            if ((i < 91) && (i > 64))
            {
                return i - 65;
            }

            if ((i < 56) && (i > 49))
            {
                return i - 24;
            }

            if ((i < 123) && (i > 96))
            {
                return i - 97;
            }

            // An invalid character throws ArgumentException, unlike Ascii85Encoding, which throws
            // FormatException.
            throw new ArgumentException("The char has invalid index");
        }

        private static char GetBase32Char(byte i)
        {
            if (i < 26)
            {
                return (char)(i + 65);
            }

            if (i < 32)
            {
                return (char)(i + 24);
            }

            throw new ArgumentException("The byte has invalid index");
        }

        private static bool IsBase32Char(char value)
        {
            // This accepts the same characters that GetBase32Index decodes, so CanDecode returning
            // true means Decode will not reject any single character.
            return (value < 91 && value > 64) || (value < 56 && value > 49) || (value < 123 && value > 96);
        }
    }
}
