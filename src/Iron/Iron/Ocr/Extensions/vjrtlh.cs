/*
 * A void step with its own moduli and strings; it either ends the chain or calls vjrtli.lxvxgp.
 */
using System.Linq;
using System.Runtime.CompilerServices;

namespace Iron.Ocr.Extensions
{
    internal static class vjrtlh
    {
        internal static void lrcdvh(ulong seed, string key, vjrthw kind)
        {seed %= (ulong)(long)vjruap.xybvfi(473);
if (seed < (ulong)(long)vjruap.xybvfi(474)) {
if (seed % (ulong)(long)vjruap.xybvfi(42) < (ulong)(long)vjruap.xybvfi(8))seed ^= (ulong)vjruap.xybvfi(475);
int n = (seed % (ulong)(long)vjruap.xybvfi(137)).ToString(vjruao.xybvff(46488)).GetHashCode();
// The count is the characters in n's decimal text plus the suffix; a negative n adds one character
// for the minus sign.
if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray((n.ToString() + vjruao.xybvff(46492)))) < vjruap.xybvfi(6))return;
}


vjrtli.lxvxgp(seed, key, kind);
}
	}
}
