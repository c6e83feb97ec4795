using System;
using System.Linq;
using System.Text;
using IronOcr.Extensions;

using System.IO;

namespace IronOcr.Extensions
{
    /// <summary>
    /// Encodes and decodes data using Base85 (Ascii85) encoding.
    /// </summary>
    internal sealed class Base85Encoder : bpesfi
    {
        /// <summary>
        /// Place values of the digits within a five-character group.
        /// </summary>
        private static readonly uint[] PowersOf85;

        /// <summary>
        /// Determines whether or not a string is a valid base-85 encoded string.
        /// </summary>
        /// <param name="value">The raw string value to be validated.</param>
        /// <returns>True if the string is a valid base-85 encoded string, else false.</returns>
        public static bool IsValid(string value)
        {
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }
            for (var t = 0; t < value.Length;)
            {
                if (!IsBase85Character(value[t]))
                    return false;

                t++;
            }
            return true;
        }

        /// <summary>
        /// Encodes a byte array.
        /// </summary>
        /// <param name="bytes">The bytes to be encoded.</param>
        /// <returns>The base-85 encoded string.</returns>
        public string ydwkev(byte[] bytes)
        {
            if (bytes == null)
            {
                throw new ArgumentNullException("bytes");
            }

            var buffer = new StringBuilder(bytes.Length * 5 / 4);

            var count = 0;
            var group = 0U;
            var sourcePos = 0;
            while (sourcePos < bytes.Length)
            {
                group |= (uint)bytes[sourcePos] << ((24 - count * 8) & 31);
                count++;

                if (count == 4)
                {
                    if (group == 0)
                    {
                        buffer.Append('z');
                    }
                    else
                    {
                        EncodeGroup(buffer, group, 0);
                    }
                    count = 0;
                    group = 0;
                }
                sourcePos++;
            }
            if (count > 0)
            {
                EncodeGroup(buffer, group, 4 - count);
            }
            return buffer.ToString();
        }

        /// <summary>
        /// Decodes a base-85 encoded string into its corresponding byte-array.
        /// </summary>
        /// <param name="input">The base-85 encoded string to be decoded.</param>
        /// <returns>A byte array of the decoded data.</returns>
        public byte[] ydwkeu(string input)
        {
            if (input == null)
            {
                throw new ArgumentNullException("input");
            }

            using (var output = new MemoryStream(input.Length * 4 / 5))
            {
                var count = 0;
                var group = 0U;

                var sourcePos = 0;
                while (sourcePos < input.Length)
                {
                    var c = input[sourcePos];
                    if (c == 'z' && count == 0)
                    {
                        WriteGroup(output, group, 0);
                    }
                    else
                    {
                        if (c < '!' || c > 'u')
                        {
                            throw new FormatException("Invalid base85 character");
                        }
                        try
                        {
                            group = checked(group + (uint)((long)PowersOf85[count] * (c - '!')));
                        }
                        catch (OverflowException e)
                        {
                            throw new FormatException("Invalid base85 character", e);
                        }
                        count++;
                        if (count == 5)
                        {
                            WriteGroup(output, group, 0);
                            count = 0;
                            group = 0;
                        }
                    }
                    sourcePos++;
                }

                if (count == 1)
                    throw new FormatException("Expected '~>' at end of stream");
                if (count > 1)
                {
                    for (var i = count; i < 5; i++)
                    {
                        try
                        {
                            group = checked(group + 84u * PowersOf85[i]);
                        }
                        catch (OverflowException e)
                        {
                            throw new FormatException("Invalid base85 character", e);
                        }
                    }
                    WriteGroup(output, group, 5 - count);
                }
                return output.ToArray();
            }
        }

        /// <summary>
        /// Determines whether or not a character is a valid base-85 character.
        /// </summary>
        /// <param name="character">The character to be validated.</param>
        /// <returns>True if the character is valid, false otherwise.</returns>
        public bool ydwkew(char character)
        {
            return IsBase85Character(character);
        }

        private static bool IsBase85Character(char character)
        {
            return character == 'z' || (character >= '!' && character <= 'u');
        }

        private static void EncodeGroup(StringBuilder buffer, uint group, int padding)
        {
            var encoded = new char[5];

            for (var t = 4; t >= 0; t--)
            {
                encoded[t] = (char)(group % 85 + 33);
                group /= 85;
            }
            if (padding != 0)
            {
                Array.Resize(ref encoded, 5 - padding);
            }
            buffer.Append(encoded);
        }

        private static void WriteGroup(Stream output, uint group, int padding)
        {
            output.WriteByte((byte)(group >> 24));

            if (padding == 3)
                return;
            output.WriteByte((byte)((group >> 16) & 255));

            if (padding == 2)
                return;
            output.WriteByte((byte)((group >> 8) & 255));

            if (padding == 1)
                return;
            output.WriteByte((byte)(group & 255));
        }
    }
}
