/*
 * Last shown void step. It reduces and tests the seed, then forwards seed, key and kind to
 * vjrtlp.duuhmy.
 */
using System.Runtime.CompilerServices;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class vjrtlo
    {
        internal static void odspge(ulong seed, string key, vjrthw kind)
        {seed %= (ulong)(long)vjruap.xybvfi(504);
if (seed < (ulong)(long)vjruap.xybvfi(505)) {
if (seed % (ulong)(long)vjruap.xybvfi(506) < (ulong)(long)vjruap.xybvfi(27))seed ^= (ulong)vjruap.xybvfi(507);
int n = (seed % (ulong)(long)vjruap.xybvfi(508)).ToString(vjruao.xybvff(45611)).GetHashCode();
if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray((n.ToString() + vjruao.xybvff(45609)))) < vjruap.xybvfi(6))return;
}


// Only reached when the bound test failed or the length test did not return, carrying the possibly
// XORed seed.
vjrtlp.duuhmy(seed, key, kind);
}
	}
}
