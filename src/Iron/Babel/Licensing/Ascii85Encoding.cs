using System;
using System.IO;
using System.Text;

namespace Babel.Licensing
{
    /// <summary>
    /// Implements the methods for ascii85 encoding.
    /// </summary>
    internal sealed class Ascii85Encoding : IEncoding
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
                if (!IsAscii85Char(encoded[i]))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Encodes a byte array to Ascii85.
        /// </summary>
        /// <param name="bytes">
        /// The byte array.
        /// </param>
        /// <returns>
        /// Returns a string which is encoded as Ascii85.
        /// </returns>
        /// <exception cref="ArgumentNullException">
        /// One or more arguments is <see langword="null"/>.
        /// </exception>
        public string Encode(byte[] bytes)
        {
            _ = bytes ?? throw new ArgumentNullException(nameof(bytes));

            // Four bytes become at most five characters. The 'z' shortcut and short tails make the
            // output shorter, so this is only a capacity hint.
            var sb = new StringBuilder(bytes.Length * 5 / 4);

            int count = 0;
            uint word = 0;
            for (int i = 0; i < bytes.Length; ++i)
            {
                // Bytes are packed big-endian, with the first byte in the high 8 bits of the word.
                word |= (uint)bytes[i] << (24 - count * 8);

                if (++count == 4)
                {
                    // Only a full group of four zero bytes collapses to 'z'. A short final group
                    // of zeros is written out as digits.
                    if (word == 0)
                    {
                        sb.Append('z');
                    }
                    else
                    {
                        AppendWord(sb, word, 0);
                    }
                    count = 0;
                    word = 0;
                }
            }

            if (count > 0)
            {
                // A partial group of n bytes writes n + 1 characters. For example, 1 byte gives 2
                // characters and 3 bytes give 4.
                AppendWord(sb, word, 4 - count);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Decodes an Ascii85-encoded string.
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
        /// <exception cref="FormatException">
        /// One or more characters cannot be decoded, or the string is mis-aligned.
        /// </exception>
        public byte[] Decode(string encoded)
        {
            _ = encoded ?? throw new ArgumentNullException(nameof(encoded));

            int b, index;
            uint word;
            string data;

            using (var ms = new MemoryStream(encoded.Length * 4 / 5))
            {
                for (b = 0, word = 0, data = encoded, index = 0; index < data.Length; ++index)
                {
                    char c = data[index];
                    // 'z' counts only at a group boundary. Inside a group it fails the range check
                    // below, because 'z' lies above 'u'.
                    if (c == 'z' && b == 0)
                    {
                        AppendWord(ms, 0, 0);
                        continue;
                    }

                    if (c < '!' || c > 'u')
                    {
                        throw new FormatException("The character is not valid in ASCII85.");
                    }

                    try
                    {
                        // Powers weights the characters most significant first. Five 'u'
                        // characters would exceed uint.MaxValue, so the checked sum rejects groups
                        // no 4-byte word can produce.
                        word = checked(word + Powers[b] * (uint)(c - 33));
                    }
                    catch (OverflowException ex)
                    {
                        throw new FormatException("The sequence overflows a 32-bit integer.", ex);
                    }

                    if (++b == 5)
                    {
                        AppendWord(ms, word, 0);
                        b = 0;
                        word = 0;
                    }
                }


                // One leftover character cannot hold even one byte, since a short group of b
                // characters yields b - 1 bytes.
                if (b == 1)
                {
                    throw new FormatException("The final block is mis-alligned by 1 character.");
                }

                if (b > 1)
                {
                    // Missing digits are filled with 84 ('u'), so cutting the word back to b - 1
                    // bytes recovers the encoded bytes rather than rounding them down.
                    for (int x = b; x < 5; ++x)
                    {
                        try
                        {
                            word = checked(word + (84U * Powers[x]));
                        }
                        catch (OverflowException ex)
                        {
                            throw new FormatException("The final group overflows a 32-bit integer.", ex);
                        }
                    }
                    AppendWord(ms, word, 5 - b);
                }

                return ms.ToArray();
            }
        }

        public bool IsValidChar(char value)
        {
            return IsAscii85Char(value);
        }

        private static bool IsAscii85Char(char value)
        {
            return value switch
            {
                >= '!' and <= 'u' => true,
                'z' => true,
                _ => false,
            };
        }

        /// <summary>
        /// The five base-85 digits are written most significant first. pad removes trailing
        /// characters, so pad 3 keeps 2 characters for 1 byte.
        /// </summary>
        private static void AppendWord(StringBuilder sb, uint word, int pad)
        {
            char[] chars = new char[5];
            for (int digits = 4; digits >= 0; --digits)
            {
                chars[digits] = (char)((word % 85) + 33);
                word /= 85;
            }
            if (pad != 0)
            {
                Array.Resize(ref chars, 5 - pad);
            }
            sb.Append(chars);
        }
        /// <summary>
        /// blank is the number of low-order bytes left out. For example, blank 3 writes only the
        /// top byte.
        /// </summary>
        private static void AppendWord(Stream stream, uint word, int blank)
        {
            stream.WriteByte((byte)((word >> 24) & 0xff));
            if (blank == 3)
            {
                return;
            }

            stream.WriteByte((byte)((word >> 16) & 0xff));
            if (blank == 2)
            {
                return;
            }

            stream.WriteByte((byte)((word >> 8) & 0xff));
            if (blank == 1)
            {
                return;
            }

            stream.WriteByte((byte)(word & 0xff));
        }

        /// <summary>
        /// These are 85^4, 85^3, 85^2, 85 and 1.
        /// </summary>
        private static readonly uint[] Powers = new uint[] { 52200625, 614125, 7225, 85, 1 };
    }
}
