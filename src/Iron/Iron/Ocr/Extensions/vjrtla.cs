/*
 * A void reduce-and-test step whose fallthrough path calls vjrtlb.ersvap with the reduced seed.
 */
using System.Runtime.CompilerServices;
using System.Linq;
using System;

namespace Iron.Ocr.Extensions
{
    internal static class vjrtla
    {
        internal static void slasmj(ulong seed, string key, vjrthw kind)
        {seed %= (ulong)(long)vjruap.xybvfi(441);
if (seed < (ulong)(long)vjruap.xybvfi(442)) {
if (seed % (ulong)(long)vjruap.xybvfi(202) < (ulong)(long)vjruap.xybvfi(27))seed ^= (ulong)vjruap.xybvfi(443);
int n = (seed % (ulong)(long)vjruap.xybvfi(444)).ToString(vjruao.xybvff(46261)).GetHashCode();
if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray((n.ToString() + vjruao.xybvff(46249)))) < vjruap.xybvfi(6))return;
}


vjrtlb.ersvap(seed, key, kind);
}
	}
}
