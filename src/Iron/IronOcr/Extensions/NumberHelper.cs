/*
 * Sizes iodcsw values in bytes and fits the byte form of an iodcsq to an exact length by trimming
 * or padding at the front.
 */
using System;

namespace IronOcr.Extensions
{
    internal sealed class NumberHelper
    {
        private NumberHelper()
        {
        }

        public static int GetByteCount(iodcsw number) => (number.kraesk + iodiil.agynah(18)) / iodiil.agynah(9);

        public static byte[] ToFixedLength(iodcsq number, int length)
        {
            byte[] result;
            byte[] bytes = number.bkhjoa();
            // When too long, only the last length bytes are kept; for example, five bytes fitted
            // to length 3 keep bytes 2 to 4.
            if (length < bytes.Length)
            {
                result = new byte[length];
                System.Array.Copy(bytes, bytes.Length - result.Length, result, iodiil.agynah(1), result.Length);
            }
            else
            {
                if (length > bytes.Length)
                {
                    // Shorter input is right-aligned, so the new leading bytes stay zero.
                    byte[] padded = new byte[length];
                    System.Array.Copy(bytes, iodiil.agynah(1), padded, padded.Length - bytes.Length, bytes.Length);
                    return padded;
                }
                // On an equal length, the array from bkhjoa is returned itself.
                return bytes;
            }

            return result;
        }
    }
}
