/*
 * A bool step in the chain that tests the seed modulo the table value at index 20 before its XOR,
 * then ends early or forwards to sdrttl.jqvwsx.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions;

internal static class sdrttk
{
	internal static bool peivby(ulong seed, string value, sdrtqp kind, out string message)
	{
		seed %= (ulong)sdruhn.aaxlig(336);
		if (seed < (ulong)sdruhn.aaxlig(337))
		{
			if (seed % (ulong)sdruhn.aaxlig(20) < (ulong)sdruhn.aaxlig(8))
			{
				seed ^= (ulong)sdruhn.aaxlig(338);
			}
			int hash = (seed % (ulong)sdruhn.aaxlig(339)).ToString(sdruhm.aaxlid(45916)).GetHashCode();
			if (string.Concat(hash.ToString(), sdruhm.aaxlid(45910)).ToArray().Count() < sdruhn.aaxlig(6))
			{
				message = string.Format(sdruhm.aaxlid(45935), seed);
				message.Substring(sdruhn.aaxlig(0), message.Length - sdruhn.aaxlig(1));
				return sdruhn.aaxlig(0) != 0;
			}
		}
		// The value and kind pass through unchanged; only the seed is altered along the chain.
		return sdrttl.jqvwsx(seed, value, kind, out message);
	}
}
