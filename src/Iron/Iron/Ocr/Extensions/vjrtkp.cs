/*
 * Same step shape with its own constants. It exits early with a message built from the seed, or
 * else delegates to vjrtkq.ycuqqf.
 */
using System;
using System.Runtime.CompilerServices;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class vjrtkp
    {
        internal static bool kbxgbe(ulong seed, string key, vjrthw kind, out string message)
        {seed %= (ulong)(long)vjruap.xybvfi(399);
if (seed < (ulong)(long)vjruap.xybvfi(400)) {
if (seed % (ulong)(long)vjruap.xybvfi(401) < (ulong)(long)vjruap.xybvfi(8))seed ^= (ulong)vjruap.xybvfi(402);
// n is the hash of the remainder's text. As an int, its ToString() has between 1 and 11
// characters, with "-2147483648" being the longest.
int n = (seed % (ulong)(long)vjruap.xybvfi(8)).ToString(vjruao.xybvff(47504)).GetHashCode();
if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray((n.ToString() + vjruao.xybvff(47510)))) < vjruap.xybvfi(6)) {
			message = string.Format(vjruao.xybvff(47497), seed);
message.Substring(vjruap.xybvfi(0), message.Length - vjruap.xybvfi(1));
return vjruap.xybvfi(0) != 0;
}

			}
return vjrtkq.ycuqqf(seed, key, kind, out message);
}
	}
}
