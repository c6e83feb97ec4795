/*
 * A reduce-and-test step that forwards to vjrtkv.cmykfd when the length check does not stop it.
 */
using System.Runtime.CompilerServices;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class vjrtku
    {
        internal static bool lfrxcc(ulong seed, string key, vjrthw kind, out string message)
        {seed %= (ulong)(long)vjruap.xybvfi(421);
if (seed < (ulong)(long)vjruap.xybvfi(422)) {
if (seed % (ulong)(long)vjruap.xybvfi(423) < (ulong)(long)vjruap.xybvfi(33))seed ^= (ulong)vjruap.xybvfi(424);
int n = (seed % (ulong)(long)vjruap.xybvfi(425)).ToString(vjruao.xybvff(46609)).GetHashCode();
if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray((n.ToString() + vjruao.xybvff(46615)))) < vjruap.xybvfi(6)) {
			message = string.Format(vjruao.xybvff(46601), seed);
message.Substring(vjruap.xybvfi(0), message.Length - vjruap.xybvfi(1));
return vjruap.xybvfi(0) != 0;
}

			}
// The call passes the reduced and possibly XORed seed, not the caller's original. Each later step
// therefore starts from this step's output.
return vjrtkv.cmykfd(seed, key, kind, out message);
}
	}
}
