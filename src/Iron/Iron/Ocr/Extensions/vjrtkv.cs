/*
 * Last modulo-based step of the boolean chain. Unless it exits early, it hands off to
 * vjrtkw.cnbyct, which works differently.
 */
using System.Runtime.CompilerServices;
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class vjrtkv
    {
        internal static bool cmykfd(ulong seed, string key, vjrthw kind, out string message)
        {seed %= (ulong)(long)vjruap.xybvfi(426);
if (seed < (ulong)(long)vjruap.xybvfi(427)) {
if (seed % (ulong)(long)vjruap.xybvfi(428) < (ulong)(long)vjruap.xybvfi(35))seed ^= (ulong)vjruap.xybvfi(429);
int n = (seed % (ulong)(long)vjruap.xybvfi(430)).ToString(vjruao.xybvff(46654)).GetHashCode();
if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray((n.ToString() + vjruao.xybvff(46107)))) < vjruap.xybvfi(6)) {
			message = string.Format(vjruao.xybvff(46081), seed);
message.Substring(vjruap.xybvfi(0), message.Length - vjruap.xybvfi(1));
// The early path returns whether xybvfi(0) is nonzero, with message already set to the formatted
// seed.
return vjruap.xybvfi(0) != 0;
}

			}
return vjrtkw.cnbyct(seed, key, kind, out message);
}
	}
}
