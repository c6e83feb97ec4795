/*
 * Reduces and tests the seed and otherwise forwards seed, key and kind to vjrtlj.jcdksx.
 */
using System;
using System.Runtime.CompilerServices;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class vjrtli
    {
        internal static void lxvxgp(ulong seed, string key, vjrthw kind)
        {seed %= (ulong)(long)vjruap.xybvfi(476);
if (seed < (ulong)(long)vjruap.xybvfi(477)) {
if (seed % (ulong)(long)vjruap.xybvfi(478) < (ulong)(long)vjruap.xybvfi(6))seed ^= (ulong)vjruap.xybvfi(479);
int n = (seed % (ulong)(long)vjruap.xybvfi(480)).ToString(vjruao.xybvff(46469)).GetHashCode();
if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray((n.ToString() + vjruao.xybvff(46521)))) < vjruap.xybvfi(6))return;
}


vjrtlj.jcdksx(seed, key, kind);
}
	}
}
