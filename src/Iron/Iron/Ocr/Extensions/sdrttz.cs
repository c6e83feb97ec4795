/*
 * A void step in the chain: the seed is reduced and maybe XORed, and a hash-length test chooses
 * between returning and calling sdrtua.tyujgi.
 */
using System;
using System.Linq;
using Iron.Ocr.Extensions;

namespace Iron.Ocr.Extensions;

internal static class sdrttz
{
	internal static void qnmprp(ulong seed, string value, sdrtqp kind)
	{
		seed %= (ulong)sdruhn.aaxlig(396);
		if (seed < (ulong)sdruhn.aaxlig(397))
		{
			if (seed % (ulong)sdruhn.aaxlig(398) < (ulong)sdruhn.aaxlig(10))
			{
				seed ^= (ulong)sdruhn.aaxlig(399);
			}
			int hash = (seed % (ulong)sdruhn.aaxlig(400)).ToString(sdruhm.aaxlid(48152)).GetHashCode();
			// Only the remainder of the seed under a table value affects this hash, so many seeds
			// share one outcome.
			if ((hash.ToString() + sdruhm.aaxlid(48146)).ToArray().Count() < sdruhn.aaxlig(6))
			{
				return;
			}
		}
		sdrtua.tyujgi(seed, value, kind);
	}
}
