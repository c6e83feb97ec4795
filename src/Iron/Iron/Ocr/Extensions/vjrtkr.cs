/*
 * Reduces the seed, may finish with a seed-based message, and otherwise returns whatever
 * vjrtks.ngplcc produces.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class vjrtkr
    {
        internal static bool hlyykt(ulong seed, string key, vjrthw kind, out string message)
        {seed %= (ulong)(long)vjruap.xybvfi(408);
if (seed < (ulong)(long)vjruap.xybvfi(409)) {
if (seed % (ulong)(long)vjruap.xybvfi(23) < (ulong)(long)vjruap.xybvfi(8))seed ^= (ulong)vjruap.xybvfi(410);
int n = (seed % (ulong)(long)vjruap.xybvfi(411)).ToString(vjruao.xybvff(47527)).GetHashCode();
if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray((n.ToString() + vjruao.xybvff(47525)))) < vjruap.xybvfi(6)) {
			// The message uses the seed as it stands after the optional XOR. The method then
			// returns whether xybvfi(0) is nonzero.
			message = string.Format(vjruao.xybvff(47580), seed);
message.Substring(vjruap.xybvfi(0), message.Length - vjruap.xybvfi(1));
return vjruap.xybvfi(0) != 0;
}

			}
return vjrtks.ngplcc(seed, key, kind, out message);
}
	}
}
