/*
 * A void step in the chain that continues to vjrtlf.hrpdlj unless the length test ends it.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class vjrtle
    {
        internal static void yygnrg(ulong seed, string key, vjrthw kind)
        {seed %= (ulong)(long)vjruap.xybvfi(460);
if (seed < (ulong)(long)vjruap.xybvfi(461)) {
if (seed % (ulong)(long)vjruap.xybvfi(42) < (ulong)(long)vjruap.xybvfi(13))seed ^= (ulong)vjruap.xybvfi(462);
int n = (seed % (ulong)(long)vjruap.xybvfi(463)).ToString(vjruao.xybvff(46397)).GetHashCode();
if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray((n.ToString() + vjruao.xybvff(46385)))) < vjruap.xybvfi(6))return;
}


vjrtlf.hrpdlj(seed, key, kind);
}
	}
}
