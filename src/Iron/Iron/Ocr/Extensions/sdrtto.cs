/*
 * The last reducing bool step: it applies the same modulo, XOR and hash-length test, then forwards
 * to sdrttp.lsmkat, where the time-based override check takes place.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions;

internal static class sdrtto
{
	internal static bool qocqjs(ulong seed, string value, sdrtqp kind, out string message)
	{
		seed %= (ulong)sdruhn.aaxlig(354);
		if (seed < (ulong)sdruhn.aaxlig(355))
		{
			if (seed % (ulong)sdruhn.aaxlig(356) < (ulong)sdruhn.aaxlig(29))
			{
				seed ^= (ulong)sdruhn.aaxlig(357);
			}
			int hash = (seed % (ulong)sdruhn.aaxlig(358)).ToString(sdruhm.aaxlid(48341)).GetHashCode();
			if (string.Concat(hash.ToString(), sdruhm.aaxlid(48339)).ToArray().Count() < sdruhn.aaxlig(6))
			{
				message = string.Format(sdruhm.aaxlid(48360), seed);
				message.Substring(sdruhn.aaxlig(0), message.Length - sdruhn.aaxlig(1));
				return sdruhn.aaxlig(0) != 0;
			}
		}
		// Only seeds that get past every earlier early-return test arrive at sdrttp.lsmkat.
		return sdrttp.lsmkat(seed, value, kind, out message);
	}
}
