/*
 * A void step in the chain: a modulo, an optional XOR and a hash-length test decide between
 * returning at once and calling sdrttt.toqcqe.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions;

internal static class sdrtts
{
	internal static void rjrbah(ulong seed, string value, sdrtqp kind)
	{
		seed %= (ulong)sdruhn.aaxlig(364);
		if (seed < (ulong)sdruhn.aaxlig(365))
		{
			if (seed % (ulong)sdruhn.aaxlig(366) < (ulong)sdruhn.aaxlig(28))
			{
				seed ^= (ulong)sdruhn.aaxlig(367);
			}
			int hash = (seed % (ulong)sdruhn.aaxlig(368)).ToString(sdruhm.aaxlid(48291)).GetHashCode();
			// The hash digits, any minus sign and the suffix are counted together, then compared
			// with the table value at index 6.
			if ((hash.ToString() + sdruhm.aaxlid(48317)).ToArray().Count() < sdruhn.aaxlig(6))
			{
				return;
			}
		}
		sdrttt.toqcqe(seed, value, kind);
	}
}
