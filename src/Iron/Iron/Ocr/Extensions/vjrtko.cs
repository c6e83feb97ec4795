/*
 * Another reduce-and-test step. It either returns its own formatted message or forwards to
 * vjrtkp.kbxgbe.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class vjrtko
    {
        internal static bool pfmuvx(ulong seed, string key, vjrthw kind, out string message)
        {seed %= (ulong)(long)vjruap.xybvfi(394);
if (seed < (ulong)(long)vjruap.xybvfi(395)) {
// When the remainder test passes, the seed is XORed (for example 5 ^ 3 = 6). The value later
// formatted or forwarded can therefore differ from the reduced one and can exceed the bound.
if (seed % (ulong)(long)vjruap.xybvfi(396) < (ulong)(long)vjruap.xybvfi(36))seed ^= (ulong)vjruap.xybvfi(397);
int n = (seed % (ulong)(long)vjruap.xybvfi(398)).ToString(vjruao.xybvff(47466)).GetHashCode();
if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray((n.ToString() + vjruao.xybvff(47464)))) < vjruap.xybvfi(6)) {
			message = string.Format(vjruao.xybvff(47459), seed);
message.Substring(vjruap.xybvfi(0), message.Length - vjruap.xybvfi(1));
return vjruap.xybvfi(0) != 0;
}

			}
return vjrtkp.kbxgbe(seed, key, kind, out message);
}
	}
}
