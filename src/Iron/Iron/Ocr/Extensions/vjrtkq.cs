/*
 * A reduce-and-test step whose fallthrough path hands seed, key and kind to vjrtkr.hlyykt.
 */
using System.Runtime.CompilerServices;
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class vjrtkq
    {
        internal static bool ycuqqf(ulong seed, string key, vjrthw kind, out string message)
        {seed %= (ulong)(long)vjruap.xybvfi(403);
if (seed < (ulong)(long)vjruap.xybvfi(404)) {
if (seed % (ulong)(long)vjruap.xybvfi(405) < (ulong)(long)vjruap.xybvfi(36))seed ^= (ulong)vjruap.xybvfi(406);
int n = (seed % (ulong)(long)vjruap.xybvfi(407)).ToString(vjruao.xybvff(47550)).GetHashCode();
// Counting the char array gives the joined string's length. For example, n = 42 with a 3-character
// suffix counts 5, and that count is compared with xybvfi(6).
if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray((n.ToString() + vjruao.xybvff(47548)))) < vjruap.xybvfi(6)) {
			message = string.Format(vjruao.xybvff(47543), seed);
message.Substring(vjruap.xybvfi(0), message.Length - vjruap.xybvfi(1));
return vjruap.xybvfi(0) != 0;
}

			}
return vjrtkr.hlyykt(seed, key, kind, out message);
}
	}
}
