/*
 * Adds the current millisecond to the seed and may set a process-wide flag. Once the flag is set,
 * the method returns early with a kind-based message; otherwise it calls vjrtsa.oyaubb.
 */
using System;

namespace Iron.Ocr.Extensions
{
    internal static class vjrtkw
    {
        /// <summary>
        /// Nothing here resets the flag, so once true it affects every later call in the process.
        /// </summary>
        internal static bool iiqowp;
        internal static bool cnbyct(ulong seed, string key, vjrthw kind, out string message)
        {seed += (ulong)System.DateTime.Now.Millisecond;
string n = (seed.ToString() + string.Format(vjruao.xybvff(46132), key, kind));
if (!iiqowp)iiqowp = n == seed.ToString(vjruao.xybvff(46152));
if (iiqowp) {
			message = string.Format(vjruao.xybvff(46156), kind);
message.Substring(vjruap.xybvfi(0), message.Length - vjruap.xybvfi(1));
return vjruap.xybvfi(1) != 0;
}

// The seed is not passed on; vjrtsa.oyaubb sees only key and kind.
return vjrtsa.oyaubb(key, kind, out message);
}
	}
}
