/*
 * This step applies its own modulus, bound and XOR rule, then either returns a message or calls
 * vjrtku.lfrxcc.
 */
using System;
using System.Runtime.CompilerServices;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class vjrtkt
    {
        internal static bool oimoox(ulong seed, string key, vjrthw kind, out string message)
        {seed %= (ulong)(long)vjruap.xybvfi(417);
// (ulong)(long) sign-extends a negative int. For example, a bound of -1 becomes
// 18446744073709551615.
if (seed < (ulong)(long)vjruap.xybvfi(418)) {
if (seed % (ulong)(long)vjruap.xybvfi(419) < (ulong)(long)vjruap.xybvfi(27))seed ^= (ulong)vjruap.xybvfi(420);
int n = (seed % (ulong)(long)vjruap.xybvfi(14)).ToString(vjruao.xybvff(47595)).GetHashCode();
if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray((n.ToString() + vjruao.xybvff(47593)))) < vjruap.xybvfi(6)) {
			message = string.Format(vjruao.xybvff(47584), seed);
message.Substring(vjruap.xybvfi(0), message.Length - vjruap.xybvfi(1));
return vjruap.xybvfi(0) != 0;
}

			}
return vjrtku.lfrxcc(seed, key, kind, out message);
}
	}
}
