/*
 * Reduces and tests the seed, then hands it to vjrtlg.fleefb if it did not return.
 */
using System.Linq;
using System.Runtime.CompilerServices;

namespace Iron.Ocr.Extensions
{
    internal static class vjrtlf
    {
        internal static void hrpdlj(ulong seed, string key, vjrthw kind)
        {seed %= (ulong)(long)vjruap.xybvfi(464);
if (seed < (ulong)(long)vjruap.xybvfi(465)) {
if (seed % (ulong)(long)vjruap.xybvfi(466) < (ulong)(long)vjruap.xybvfi(14))seed ^= (ulong)vjruap.xybvfi(467);
// The remainder here uses a different divisor from the reduction above, so n depends on the seed
// modulo that divisor.
int n = (seed % (ulong)(long)vjruap.xybvfi(200)).ToString(vjruao.xybvff(46431)).GetHashCode();
if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray((n.ToString() + vjruao.xybvff(46419)))) < vjruap.xybvfi(6))return;
}


vjrtlg.fleefb(seed, key, kind);
}
	}
}
