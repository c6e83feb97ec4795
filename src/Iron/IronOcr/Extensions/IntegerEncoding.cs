/*
 * Helpers that turn a ugswoy into a byte count and fit the bytes of a ugswos into an array of a
 * requested length.
 */
using System;

namespace IronOcr.Extensions
{
    internal sealed class IntegerEncoding
    {
        /// <summary>
        /// The private constructor blocks instances, and every member is static.
        /// </summary>
        private IntegerEncoding()
        {
        }

        public static int GetByteLength(ugswoy number)
        {
            // Adds one constant to number.sslfvs and divides by another, and integer division
            // drops any remainder.
            return (number.sslfvs + ugszaq.ydkbom(18)) / ugszaq.ydkbom(17);
        }

        public static byte[] ToFixedLengthBytes(ugswos number, int length)
        {
            byte[] bytes = number.kopkvk();
            // When the array is too long, only its last length bytes are kept and the leading ones
            // are dropped.
            if (length < bytes.Length)
            {
                byte[] truncated = new byte[length];
                Array.Copy(bytes, bytes.Length - truncated.Length, truncated, ugszaq.ydkbom(2), truncated.Length);
                return truncated;
            }
            // When the array is too short, its bytes go at the end of a new zero-filled array, so
            // the leading elements stay zero.
            if (length > bytes.Length)
            {
                byte[] padded = new byte[length];
                Array.Copy(bytes, ugszaq.ydkbom(2), padded, padded.Length - bytes.Length, bytes.Length);
                return padded;
            }
            // At equal length, the array from kopkvk is returned itself, without a copy.
            return bytes;
        }
    }
}
