/*
 * A void reduce-and-test step feeding vjrtlh.lrcdvh when no early return happens.
 */
using System.Linq;
using System.Runtime.CompilerServices;

namespace Iron.Ocr.Extensions
{
    internal static class vjrtlg
    {
        internal static void fleefb(ulong seed, string key, vjrthw kind)
        {seed %= (ulong)(long)vjruap.xybvfi(468);
if (seed < (ulong)(long)vjruap.xybvfi(469)) {
// XOR with the same operand twice restores a value, but each step applies it at most once.
if (seed % (ulong)(long)vjruap.xybvfi(470) < (ulong)(long)vjruap.xybvfi(13))seed ^= (ulong)vjruap.xybvfi(471);
int n = (seed % (ulong)(long)vjruap.xybvfi(472)).ToString(vjruao.xybvff(46457)).GetHashCode();
if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray((n.ToString() + vjruao.xybvff(46461)))) < vjruap.xybvfi(6))return;
}


vjrtlh.lrcdvh(seed, key, kind);
}
	}
}
