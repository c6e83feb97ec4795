/*
 * A void step that continues to vjrtlk.uapmdo unless its length test stops the chain.
 */
using System.Linq;
using System.Runtime.CompilerServices;

namespace Iron.Ocr.Extensions
{
    internal static class vjrtlj
    {
        internal static void jcdksx(ulong seed, string key, vjrthw kind)
        {seed %= (ulong)(long)vjruap.xybvfi(481);
if (seed < (ulong)(long)vjruap.xybvfi(482)) {
if (seed % (ulong)(long)vjruap.xybvfi(483) < (ulong)(long)vjruap.xybvfi(6))seed ^= (ulong)vjruap.xybvfi(484);
int n = (seed % (ulong)(long)vjruap.xybvfi(485)).ToString(vjruao.xybvff(46503)).GetHashCode();
// Stopping here leaves no trace for the caller, since the void chain returns nothing.
if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray((n.ToString() + vjruao.xybvff(46555)))) < vjruap.xybvfi(6))return;
}


vjrtlk.uapmdo(seed, key, kind);
}
	}
}
