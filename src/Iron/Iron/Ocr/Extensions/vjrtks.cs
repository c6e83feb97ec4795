/*
 * A reduce-and-test step ahead of vjrtkt.oimoox, which receives the reduced seed if no early exit
 * happens.
 */
using System;
using System.Runtime.CompilerServices;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class vjrtks
    {
        internal static bool ngplcc(ulong seed, string key, vjrthw kind, out string message)
        {seed %= (ulong)(long)vjruap.xybvfi(412);
if (seed < (ulong)(long)vjruap.xybvfi(413)) {
if (seed % (ulong)(long)vjruap.xybvfi(414) < (ulong)(long)vjruap.xybvfi(36))seed ^= (ulong)vjruap.xybvfi(415);
// string.GetHashCode is randomized per process on .NET Core and later. On those runtimes, n, and
// with it the exit test, can differ between runs for the same seed.
int n = (seed % (ulong)(long)vjruap.xybvfi(416)).ToString(vjruao.xybvff(47565)).GetHashCode();
if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray((n.ToString() + vjruao.xybvff(47555)))) < vjruap.xybvfi(6)) {
			message = string.Format(vjruao.xybvff(47610), seed);
message.Substring(vjruap.xybvfi(0), message.Length - vjruap.xybvfi(1));
return vjruap.xybvfi(0) != 0;
}

			}
return vjrtkt.oimoox(seed, key, kind, out message);
}
	}
}
