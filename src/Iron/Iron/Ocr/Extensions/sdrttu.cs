/*
 * A void step in the chain: after the modulo and optional XOR, a hash-length test either ends the
 * chain silently or hands the reduced seed to sdrttv.cfeinz.
 */
using System;
using System.Linq;
using Iron.Ocr.Extensions;

namespace Iron.Ocr.Extensions;

internal static class sdrttu
{
	internal static void jusonr(ulong seed, string value, sdrtqp kind)
	{
		seed %= (ulong)sdruhn.aaxlig(373);
		if (seed < (ulong)sdruhn.aaxlig(374))
		{
			if (seed % (ulong)sdruhn.aaxlig(375) < (ulong)sdruhn.aaxlig(29))
			{
				seed ^= (ulong)sdruhn.aaxlig(376);
			}
			int hash = (seed % (ulong)sdruhn.aaxlig(377)).ToString(sdruhm.aaxlid(48197)).GetHashCode();
			if ((hash.ToString() + sdruhm.aaxlid(48223)).ToArray().Count() < sdruhn.aaxlig(6))
			{
				return;
			}
		}
		// What moves on is the reduced seed, not the value the chain started with.
		sdrttv.cfeinz(seed, value, kind);
	}
}
