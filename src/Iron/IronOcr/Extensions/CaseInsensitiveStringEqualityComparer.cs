/*
 * Compares strings character by character, treating lowercase a to f as equal to A to F; every
 * other character, including g to z, must match exactly. GetHashCode folds case the same way, so
 * strings that compare equal get the same hash.
 */
using System.Collections.Generic;

namespace IronOcr.Extensions
{
    internal sealed class CaseInsensitiveStringEqualityComparer : IEqualityComparer<string>
    {
        public bool Equals(string x, string y)
        {
            // A null argument throws here.
            if (x.Length != y.Length)
                return false;

            for (var i = 0; i < x.Length; i++)
            {
                var xp = NiceHexChars(x[i]);
                var yp = NiceHexChars(y[i]);
                if (xp != yp) return false;
            }
            return true;
        }

        public int GetHashCode(string obj)
        {
            var hash = 17;
            foreach (var c in obj)
            {
                hash = hash * 31 + NiceHexChars(c);
            }
            return hash;
        }

        /// <summary>
        /// Subtracting 0x20 maps 'a' (0x61) to 'A' (0x41).
        /// </summary>
        private static int NiceHexChars(int c)
        {
            for (var i = 'a'; i <= 'f'; i++)
            {
                if (c == i)
                {
                    return c - 0x20;
                }
            }
            return c;
        }
    }
}
