/*
 * Repeats the reduce-and-test step with its own moduli and strings. On the early path it writes
 * the message itself; otherwise vjrtko.pfmuvx supplies both the result and the message.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class vjrtkn
    {
        internal static bool dwibqt(ulong seed, string key, vjrthw kind, out string message)
        {seed %= (ulong)(long)vjruap.xybvfi(389);
if (seed < (ulong)(long)vjruap.xybvfi(390)) {
if (seed % (ulong)(long)vjruap.xybvfi(391) < (ulong)(long)vjruap.xybvfi(36))seed ^= (ulong)vjruap.xybvfi(392);
int n = (seed % (ulong)(long)vjruap.xybvfi(393)).ToString(vjruao.xybvff(47436)).GetHashCode();
if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray((n.ToString() + vjruao.xybvff(47426)))) < vjruap.xybvfi(6)) {
			message = string.Format(vjruao.xybvff(47429), seed);
message.Substring(vjruap.xybvfi(0), message.Length - vjruap.xybvfi(1));
return vjruap.xybvfi(0) != 0;
}

			}
return vjrtko.pfmuvx(seed, key, kind, out message);
}
	}
}
