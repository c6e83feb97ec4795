/*
 * A bool step in the chain: the seed is reduced and maybe XORed, then a hash-length test chooses
 * between returning with a seed message and calling sdrttk.peivby.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions;

internal static class sdrttj
{
	internal static bool bgftet(ulong seed, string value, sdrtqp kind, out string message)
	{
		seed %= (ulong)sdruhn.aaxlig(331);
		if (seed < (ulong)sdruhn.aaxlig(332))
		{
			if (seed % (ulong)sdruhn.aaxlig(333) < (ulong)sdruhn.aaxlig(30))
			{
				seed ^= (ulong)sdruhn.aaxlig(334);
			}
			int hash = (seed % (ulong)sdruhn.aaxlig(335)).ToString(sdruhm.aaxlid(46009)).GetHashCode();
			// The hash text and the suffix are joined before counting, so a longer suffix makes
			// the early return less likely.
			if (string.Concat(hash.ToString(), sdruhm.aaxlid(46007)).ToArray().Count() < sdruhn.aaxlig(6))
			{
				message = string.Format(sdruhm.aaxlid(45900), seed);
				message.Substring(sdruhn.aaxlig(0), message.Length - sdruhn.aaxlig(1));
				return sdruhn.aaxlig(0) != 0;
			}
		}
		return sdrttk.peivby(seed, value, kind, out message);
	}
}
