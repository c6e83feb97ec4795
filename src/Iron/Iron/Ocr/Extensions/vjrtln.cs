/*
 * A void step in the chain that continues at vjrtlo.odspge with the reduced seed.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class vjrtln
    {
        internal static void mixrxg(ulong seed, string key, vjrthw kind)
        {seed %= (ulong)(long)vjruap.xybvfi(500);
if (seed < (ulong)(long)vjruap.xybvfi(501)) {
if (seed % (ulong)(long)vjruap.xybvfi(502) < (ulong)(long)vjruap.xybvfi(12))seed ^= (ulong)vjruap.xybvfi(503);
// Enumerable.Count over the array equals the plain string Length here.
int n = (seed % (ulong)(long)vjruap.xybvfi(198)).ToString(vjruao.xybvff(45618)).GetHashCode();
if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray((n.ToString() + vjruao.xybvff(45616)))) < vjruap.xybvfi(6))return;
}


vjrtlo.odspge(seed, key, kind);
}
	}
}
