/*
 * A void step in the chain: after a modulo and an XOR applied when the remainder is under the
 * table value at index 6, it returns or calls sdrtuc.vwevwh.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions;

internal static class sdrtub
{
	internal static void kggvms(ulong seed, string value, sdrtqp kind)
	{
		seed %= (ulong)sdruhn.aaxlig(404);
		if (seed < (ulong)sdruhn.aaxlig(405))
		{
			if (seed % (ulong)sdruhn.aaxlig(406) < (ulong)sdruhn.aaxlig(6))
			{
				seed ^= (ulong)sdruhn.aaxlig(407);
			}
			int hash = (seed % (ulong)sdruhn.aaxlig(408)).ToString(sdruhm.aaxlid(48186)).GetHashCode();
			if ((hash.ToString() + sdruhm.aaxlid(48180)).ToArray().Count() < sdruhn.aaxlig(6))
			{
				return;
			}
		}
		// Value and kind reach the next step as the entry point received them.
		sdrtuc.vwevwh(seed, value, kind);
	}
}
