/*
 * The last void step shown: it reduces the seed, may XOR it, and either returns silently after the
 * hash-length test or forwards to sdrtue.vntkgf.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions;

internal static class sdrtud
{
	internal static void wsmgoz(ulong seed, string value, sdrtqp kind)
	{
		seed %= (ulong)sdruhn.aaxlig(414);
		if (seed < (ulong)sdruhn.aaxlig(415))
		{
			if (seed % (ulong)sdruhn.aaxlig(416) < (ulong)sdruhn.aaxlig(28))
			{
				seed ^= (ulong)sdruhn.aaxlig(417);
			}
			int hash = (seed % (ulong)sdruhn.aaxlig(418)).ToString(sdruhm.aaxlid(48603)).GetHashCode();
			if ((hash.ToString() + sdruhm.aaxlid(48597)).ToArray().Count() < sdruhn.aaxlig(6))
			{
				return;
			}
		}
		// Seeds that no step stops along the way reach sdrtue.vntkgf still carrying the caller's
		// value and kind.
		sdrtue.vntkgf(seed, value, kind);
	}
}
