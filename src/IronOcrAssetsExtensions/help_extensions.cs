/*
 * Supplies a string hash that folds each character into a running unsigned value, an accessor over
 * a static integer array, and an exception type for installation failures.
 */
using System;
using System.Security;

namespace IronOcr.Assets.Extensions
{
    internal static class LookupTable
    {
        private static int[] values; internal static int Get(int index) { return values[index]; }
    }
    internal sealed class StringHasher
    {
        internal static uint ComputeHash(string input)
        {
            uint hash = 0;
            if (input == null)
            {
                return hash;
            }
            hash = (uint)tlqbmv.cxgscu(2208);
            for (int index = 0; index < input.Length; index++)
            {
                // Null input returns 0 and an empty string returns the seed; each UTF-16 code is
                // XORed into the hash and then multiplied by a fixed factor, so the result depends
                // on character order.
                hash = ((uint)input[index] ^ hash) * (uint)tlqbmv.cxgscu(2289);
            }
            return hash;
        }
    }
}
namespace IronOcr.Exceptions
{
    class IronOcrInstallationException : Exception
    {
        public IronOcrInstallationException()
        {
        }

        public IronOcrInstallationException(string message)
        : base(message)
        {
        }

        public IronOcrInstallationException(string message, Exception innerException)
        : base(message, innerException)
        {
        }
    }
}
