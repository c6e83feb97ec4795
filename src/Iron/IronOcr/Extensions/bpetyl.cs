/*
 * Compares strings for equality after mapping each character through a range-based shift, so
 * strings that differ only inside that range can still match.
 */
using System.Collections.Generic;

namespace IronOcr.Extensions
{
    internal sealed partial class bpetyl : IEqualityComparer<string>
    {
        public bool Equals(string x, string y)
        {
            // Both strings must be non-null; a length mismatch returns false before any mapping.
            if (x.Length != y.Length)
            {
                return false;
            }

            for (var i = 0; i < x.Length; i += 1)
            {
                // Stops at the first position whose mapped characters differ.
                var cx = ToUpperAscii(x[i]);
                var cy = ToUpperAscii(y[i]);
                if (cx != cy)
                {
                    return false;
                }
            }

            return true;
        }

        private static int ToUpperAscii(int value)
        {
            // Only codes inside the inclusive range between the two bounds are shifted down; all
            // others pass through unchanged.
            if (value < bpeusp.vskuhm(232))
            {
                return value;
            }

            if (value <= bpeusp.vskuhm(1151))
            {
                return value - bpeusp.vskuhm(46);
            }

            return value;
        }
    }

}
