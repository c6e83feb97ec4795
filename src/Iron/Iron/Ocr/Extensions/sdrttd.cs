/*
 * One link in a chain of bool checks: it reduces the seed with table values and either returns
 * early with a formatted message or passes seed, value and kind on to sdrtte.guvxrq.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions;

internal static class sdrttd
{
	internal static bool blgxjm(ulong seed, string value, sdrtqp kind, out string message)
	{
		seed %= (ulong)sdruhn.aaxlig(303);
		if (seed < (ulong)sdruhn.aaxlig(304))
		{
			if (seed % (ulong)sdruhn.aaxlig(305) < (ulong)sdruhn.aaxlig(30))
			{
				seed ^= (ulong)sdruhn.aaxlig(306);
			}
			int hash = (seed % (ulong)sdruhn.aaxlig(307)).ToString(sdruhm.aaxlid(45693)).GetHashCode();
			// Counts the characters of the hash's decimal text, with any minus sign, plus the
			// suffix; a hash of 12345 adds five.
			if (string.Concat(hash.ToString(), sdruhm.aaxlid(45691)).ToArray().Count() < sdruhn.aaxlig(6))
			{
				message = string.Format(sdruhm.aaxlid(45680), seed);
				message.Substring(sdruhn.aaxlig(0), message.Length - sdruhn.aaxlig(1));
				return sdruhn.aaxlig(0) != 0;
			}
		}
		return sdrtte.guvxrq(seed, value, kind, out message);
	}
}
