/*
 * A void step in the chain: the seed is reduced with its own table values, and the step stops
 * quietly or forwards to sdrttu.jusonr.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions;

internal static class sdrttt
{
	internal static void toqcqe(ulong seed, string value, sdrtqp kind)
	{
		seed %= (ulong)sdruhn.aaxlig(369);
		if (seed < (ulong)sdruhn.aaxlig(370))
		{
			if (seed % (ulong)sdruhn.aaxlig(124) < (ulong)sdruhn.aaxlig(24))
			{
				seed ^= (ulong)sdruhn.aaxlig(371);
			}
			int hash = (seed % (ulong)sdruhn.aaxlig(372)).ToString(sdruhm.aaxlid(48306)).GetHashCode();
			if ((hash.ToString() + sdruhm.aaxlid(48204)).ToArray().Count() < sdruhn.aaxlig(6))
			{
				return;
			}
		}
		// Seeds at or above the threshold skip the test entirely and always move on.
		sdrttu.jusonr(seed, value, kind);
	}
}
