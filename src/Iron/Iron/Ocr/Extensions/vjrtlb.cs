/*
 * Reduces and tests the seed, then either stops silently or continues at vjrtlc.wfubbl.
 */
using System.Linq;
using System.Runtime.CompilerServices;

namespace Iron.Ocr.Extensions
{
    internal static class vjrtlb
    {
        internal static void ersvap(ulong seed, string key, vjrthw kind)
        {seed %= (ulong)(long)vjruap.xybvfi(445);
if (seed < (ulong)(long)vjruap.xybvfi(446)) {
if (seed % (ulong)(long)vjruap.xybvfi(447) < (ulong)(long)vjruap.xybvfi(35))seed ^= (ulong)vjruap.xybvfi(448);
int n = (seed % (ulong)(long)vjruap.xybvfi(449)).ToString(vjruao.xybvff(46295)).GetHashCode();
// The length compared here depends only on n's text plus a fixed suffix, so key and kind play no
// part in the decision.
if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray((n.ToString() + vjruao.xybvff(46283)))) < vjruap.xybvfi(6))return;
}


vjrtlc.wfubbl(seed, key, kind);
}
	}
}
