/*
 * A void step that reduces and tests the seed before calling vjrtla.slasmj. It has no result and
 * no message.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class vjrtkz
    {
        internal static void hecvvr(ulong seed, string key, vjrthw kind)
        {seed %= (ulong)(long)vjruap.xybvfi(436);
if (seed < (ulong)(long)vjruap.xybvfi(437)) {
// The XOR runs only when the remainder is under the threshold. For example, with a modulus of 10
// and a threshold of 4, a seed of 23 gives 3 and is XORed.
if (seed % (ulong)(long)vjruap.xybvfi(438) < (ulong)(long)vjruap.xybvfi(34))seed ^= (ulong)vjruap.xybvfi(439);
int n = (seed % (ulong)(long)vjruap.xybvfi(440)).ToString(vjruao.xybvff(46216)).GetHashCode();
if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray((n.ToString() + vjruao.xybvff(46220)))) < vjruap.xybvfi(6))return;
}


vjrtla.slasmj(seed, key, kind);
}
	}
}
