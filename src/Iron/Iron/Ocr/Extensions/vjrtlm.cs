/*
 * Reduces the seed and tests it, then either stops or calls vjrtln.mixrxg.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class vjrtlm
    {
        internal static void acwfmv(ulong seed, string key, vjrthw kind)
        {seed %= (ulong)(long)vjruap.xybvfi(496);
if (seed < (ulong)(long)vjruap.xybvfi(497)) {
if (seed % (ulong)(long)vjruap.xybvfi(292) < (ulong)(long)vjruap.xybvfi(12))seed ^= (ulong)vjruap.xybvfi(498);
int n = (seed % (ulong)(long)vjruap.xybvfi(499)).ToString(vjruao.xybvff(45574)).GetHashCode();
if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray((n.ToString() + vjruao.xybvff(45627)))) < vjruap.xybvfi(6))return;
}


vjrtln.mixrxg(seed, key, kind);
}
	}
}
