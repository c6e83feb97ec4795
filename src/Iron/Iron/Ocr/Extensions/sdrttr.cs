/*
 * First step of a void chain: it reduces the seed, may XOR it, and either returns silently after a
 * hash-length test or passes everything to sdrtts.rjrbah.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions;

internal static class sdrttr
{
	internal static void ypjkjz(ulong seed, string value, sdrtqp kind)
	{
		seed %= (ulong)sdruhn.aaxlig(360);
		if (seed < (ulong)sdruhn.aaxlig(361))
		{
			if (seed % (ulong)sdruhn.aaxlig(210) < (ulong)sdruhn.aaxlig(15))
			{
				seed ^= (ulong)sdruhn.aaxlig(362);
			}
			int hash = (seed % (ulong)sdruhn.aaxlig(363)).ToString(sdruhm.aaxlid(48272)).GetHashCode();
			if ((hash.ToString() + sdruhm.aaxlid(48298)).ToArray().Count() < sdruhn.aaxlig(6))
			{
				return;
			}
		}
		// Unlike the bool chain, no message or result comes back to the caller.
		sdrtts.rjrbah(seed, value, kind);
	}
}
