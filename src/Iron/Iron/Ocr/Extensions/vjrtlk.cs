/*
 * Reduces and tests the seed with its own constants, then forwards to vjrtll.mnybsx.
 */
using System.Runtime.CompilerServices;
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class vjrtlk
    {
        internal static void uapmdo(ulong seed, string key, vjrthw kind)
        {seed %= (ulong)(long)vjruap.xybvfi(486);
if (seed < (ulong)(long)vjruap.xybvfi(487)) {
// Taking the remainder of an already reduced seed can only give a value smaller than this divisor,
// which is then compared with the threshold.
if (seed % (ulong)(long)vjruap.xybvfi(488) < (ulong)(long)vjruap.xybvfi(34))seed ^= (ulong)vjruap.xybvfi(489);
int n = (seed % (ulong)(long)vjruap.xybvfi(490)).ToString(vjruao.xybvff(46534)).GetHashCode();
if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray((n.ToString() + vjruao.xybvff(46586)))) < vjruap.xybvfi(6))return;
}


vjrtll.mnybsx(seed, key, kind);
}
	}
}
