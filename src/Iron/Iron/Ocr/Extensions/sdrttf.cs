/*
 * A further bool step: the seed is taken modulo a table value and, if below a threshold, may be
 * XORed before a hash-length test decides between an early return and sdrttg.bwythg.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions;

internal static class sdrttf
{
	internal static bool hrjopy(ulong seed, string value, sdrtqp kind, out string message)
	{
		seed %= (ulong)sdruhn.aaxlig(312);
		if (seed < (ulong)sdruhn.aaxlig(313))
		{
			if (seed % (ulong)sdruhn.aaxlig(314) < (ulong)sdruhn.aaxlig(10))
			{
				seed ^= (ulong)sdruhn.aaxlig(315);
			}
			int hash = (seed % (ulong)sdruhn.aaxlig(316)).ToString(sdruhm.aaxlid(45629)).GetHashCode();
			// The early return runs only when the seed is under the threshold and this length
			// falls below the table value at index 6.
			if (string.Concat(hash.ToString(), sdruhm.aaxlid(45627)).ToArray().Count() < sdruhn.aaxlig(6))
			{
				message = string.Format(sdruhm.aaxlid(45616), seed);
				message.Substring(sdruhn.aaxlig(0), message.Length - sdruhn.aaxlig(1));
				return sdruhn.aaxlig(0) != 0;
			}
		}
		return sdrttg.bwythg(seed, value, kind, out message);
	}
}
