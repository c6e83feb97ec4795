/*
 * A void step in the chain: the XOR is applied when the seed modulo one table value is under the
 * table value at index 4, and then the step returns or forwards to sdrttx.vwelak.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions;

internal static class sdrttw
{
	internal static void qoxbxf(ulong seed, string value, sdrtqp kind)
	{
		seed %= (ulong)sdruhn.aaxlig(383);
		if (seed < (ulong)sdruhn.aaxlig(384))
		{
			if (seed % (ulong)sdruhn.aaxlig(385) < (ulong)sdruhn.aaxlig(4))
			{
				seed ^= (ulong)sdruhn.aaxlig(386);
			}
			int hash = (seed % (ulong)sdruhn.aaxlig(387)).ToString(sdruhm.aaxlid(48231)).GetHashCode();
			if ((hash.ToString() + sdruhm.aaxlid(48225)).ToArray().Count() < sdruhn.aaxlig(6))
			{
				return;
			}
		}
		// Value and kind are forwarded untouched at every step.
		sdrttx.vwelak(seed, value, kind);
	}
}
