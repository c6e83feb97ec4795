/*
 * A void step in the chain: it applies the same modulo, optional XOR and hash-length test, then
 * either stops quietly or forwards to sdrtud.wsmgoz.
 */
using System;
using System.Linq;
using Iron.Ocr.Extensions;

namespace Iron.Ocr.Extensions;

internal static class sdrtuc
{
	internal static void vwevwh(ulong seed, string value, sdrtqp kind)
	{
		seed %= (ulong)sdruhn.aaxlig(409);
		if (seed < (ulong)sdruhn.aaxlig(410))
		{
			if (seed % (ulong)sdruhn.aaxlig(411) < (ulong)sdruhn.aaxlig(6))
			{
				seed ^= (ulong)sdruhn.aaxlig(412);
			}
			int hash = (seed % (ulong)sdruhn.aaxlig(413)).ToString(sdruhm.aaxlid(48589)).GetHashCode();
			if ((hash.ToString() + sdruhm.aaxlid(48583)).ToArray().Count() < sdruhn.aaxlig(6))
			{
				return;
			}
		}
		// The next step receives the seed after this step's modulo and any XOR.
		sdrtud.wsmgoz(seed, value, kind);
	}
}
