/*
 * A void reduce-and-test step whose fallthrough path calls vjrtlm.acwfmv.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class vjrtll
    {
        internal static void mnybsx(ulong seed, string key, vjrthw kind)
        {seed %= (ulong)(long)vjruap.xybvfi(491);
if (seed < (ulong)(long)vjruap.xybvfi(492)) {
if (seed % (ulong)(long)vjruap.xybvfi(493) < (ulong)(long)vjruap.xybvfi(34))seed ^= (ulong)vjruap.xybvfi(494);
int n = (seed % (ulong)(long)vjruap.xybvfi(495)).ToString(vjruao.xybvff(46560)).GetHashCode();
// The suffix comes from vjruao.xybvff and is fixed for this step, so the result depends only on
// n's length.
if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray((n.ToString() + vjruao.xybvff(45588)))) < vjruap.xybvfi(6))return;
}


vjrtlm.acwfmv(seed, key, kind);
}
	}
}
