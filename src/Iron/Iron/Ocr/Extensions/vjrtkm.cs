/*
 * Starts a chain of steps that each reduce a seed, may stop early with a formatted message, and
 * otherwise hand seed, key and kind to the next step. Here that next step is vjrtkn.dwibqt, whose
 * result and message become this method's own.
 */
using System.Runtime.CompilerServices;
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class vjrtkm
    {
        internal static bool eljile(ulong seed, string key, vjrthw kind, out string message)
        {seed %= (ulong)(long)vjruap.xybvfi(384);
// The inner checks run only when the reduced seed is below this bound. Otherwise the seed goes
// straight to vjrtkn.dwibqt.
if (seed < (ulong)(long)vjruap.xybvfi(385)) {
if (seed % (ulong)(long)vjruap.xybvfi(386) < (ulong)(long)vjruap.xybvfi(13))seed ^= (ulong)vjruap.xybvfi(387);
int n = (seed % (ulong)(long)vjruap.xybvfi(388)).ToString(vjruao.xybvff(47398)).GetHashCode();
if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray((n.ToString() + vjruao.xybvff(47396)))) < vjruap.xybvfi(6)) {
			message = string.Format(vjruao.xybvff(47455), seed);
message.Substring(vjruap.xybvfi(0), message.Length - vjruap.xybvfi(1));
return vjruap.xybvfi(0) != 0;
}

			}
return vjrtkn.dwibqt(seed, key, kind, out message);
}
	}
}
