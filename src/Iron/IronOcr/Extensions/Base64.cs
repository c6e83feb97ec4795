using System;

namespace IronOcr.Extensions
{
    /// <summary>
    /// Helpers for turning Base64 data back into raw bytes.
    /// </summary>
    internal sealed class Base64
    {
        private Base64()
        { }

        /// <summary>
        /// Encodes the bytes as Base64 text and returns the decoded result of that text.
        /// </summary>
        public static byte[] EndecodedString(byte[] encodedValue)
        {
            // Every 3 input bytes become 4 Base64 characters, and the bytes returned are whatever
            // StringCodec.GetBytes gives for that text.
            return StringCodec.GetBytes(Convert.ToBase64String(encodedValue, 0, encodedValue.Length));
        }

        /// <summary>
        /// Decodes a Base64 string in to an array of bytes.
        /// </summary>
        /// <param name="value">The Base64 string to decode.</param>
        /// <returns>The decoded bytes.</returns>
        public static byte[] EndecodedString(string value)
        {
            // Throws FormatException when the text is not valid Base64.
            return Convert.FromBase64String(value);
        }
    }
}
