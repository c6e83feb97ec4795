/*
 * A bool step in the chain: after the modulo and optional XOR, a hash-length test either returns
 * with a message built from the seed or forwards to sdrttm.xkblaq.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions;

internal static class sdrttl
{
	internal static bool jqvwsx(ulong seed, string value, sdrtqp kind, out string message)
	{
		seed %= (ulong)sdruhn.aaxlig(340);
		if (seed < (ulong)sdruhn.aaxlig(341))
		{
			if (seed % (ulong)sdruhn.aaxlig(342) < (ulong)sdruhn.aaxlig(30))
			{
				seed ^= (ulong)sdruhn.aaxlig(343);
			}
			int hash = (seed % (ulong)sdruhn.aaxlig(344)).ToString(sdruhm.aaxlid(45946)).GetHashCode();
			// On the early path the result is whether the table value at index 0 is nonzero, not a
			// computed outcome.
			if (string.Concat(hash.ToString(), sdruhm.aaxlid(45940)).ToArray().Count() < sdruhn.aaxlig(6))
			{
				message = string.Format(sdruhm.aaxlid(45837), seed);
				message.Substring(sdruhn.aaxlig(0), message.Length - sdruhn.aaxlig(1));
				return sdruhn.aaxlig(0) != 0;
			}
		}
		return sdrttm.xkblaq(seed, value, kind, out message);
	}
}
