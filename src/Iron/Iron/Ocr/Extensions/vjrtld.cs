/*
 * Reduces the seed with its own constants and either returns or calls vjrtle.yygnrg with the
 * result.
 */
using System.Linq;
using System.Runtime.CompilerServices;

namespace Iron.Ocr.Extensions
{
    internal static class vjrtld
    {
        internal static void mbpioi(ulong seed, string key, vjrthw kind)
        {seed %= (ulong)(long)vjruap.xybvfi(455);
if (seed < (ulong)(long)vjruap.xybvfi(456)) {
// The XOR operand is cast straight from int to ulong, so a negative value sign-extends into the
// high bits.
if (seed % (ulong)(long)vjruap.xybvfi(457) < (ulong)(long)vjruap.xybvfi(4))seed ^= (ulong)vjruap.xybvfi(458);
int n = (seed % (ulong)(long)vjruap.xybvfi(459)).ToString(vjruao.xybvff(46355)).GetHashCode();
if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray((n.ToString() + vjruao.xybvff(46359)))) < vjruap.xybvfi(6))return;
}


vjrtle.yygnrg(seed, key, kind);
}
	}
}
