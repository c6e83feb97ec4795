/*
 * Void form of the reduce-and-test step. It reduces the seed, can return with no output, and
 * otherwise forwards to vjrtkz.hecvvr.
 */
using System;
using System.Runtime.CompilerServices;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class vjrtky
    {
        internal static void hvjxpd(ulong seed, string key, vjrthw kind)
        {seed %= (ulong)(long)vjruap.xybvfi(432);
if (seed < (ulong)(long)vjruap.xybvfi(433)) {
if (seed % (ulong)(long)vjruap.xybvfi(283) < (ulong)(long)vjruap.xybvfi(14))seed ^= (ulong)vjruap.xybvfi(434);
int n = (seed % (ulong)(long)vjruap.xybvfi(435)).ToString(vjruao.xybvff(46190)).GetHashCode();
// Returning here ends the whole void chain, since the forwarding call below is the only way
// onward.
if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray((n.ToString() + vjruao.xybvff(46178)))) < vjruap.xybvfi(6))return;
}


vjrtkz.hecvvr(seed, key, kind);
}
	}
}
