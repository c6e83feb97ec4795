/*
 * A void step that stops silently on a short combined string and otherwise passes seed, key and
 * kind to vjrtld.mbpioi.
 */
using System.Runtime.CompilerServices;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class vjrtlc
    {
        internal static void wfubbl(ulong seed, string key, vjrthw kind)
        {seed %= (ulong)(long)vjruap.xybvfi(450);
// Seeds at or above this bound skip every check in the block and are forwarded unchanged.
if (seed < (ulong)(long)vjruap.xybvfi(451)) {
if (seed % (ulong)(long)vjruap.xybvfi(452) < (ulong)(long)vjruap.xybvfi(34))seed ^= (ulong)vjruap.xybvfi(453);
int n = (seed % (ulong)(long)vjruap.xybvfi(454)).ToString(vjruao.xybvff(46321)).GetHashCode();
if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray((n.ToString() + vjruao.xybvff(46325)))) < vjruap.xybvfi(6))return;
}


vjrtld.mbpioi(seed, key, kind);
}
	}
}
