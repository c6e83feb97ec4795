/*
 * A bool step shaped like the others in the chain, with its own table indices: it either ends
 * early with a message built from the reduced seed or forwards to sdrttf.hrjopy.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions;

internal static class sdrtte
{
	internal static bool guvxrq(ulong seed, string value, sdrtqp kind, out string message)
	{
		seed %= (ulong)sdruhn.aaxlig(308);
		if (seed < (ulong)sdruhn.aaxlig(309))
		{
			if (seed % (ulong)sdruhn.aaxlig(310) < (ulong)sdruhn.aaxlig(8))
			{
				seed ^= (ulong)sdruhn.aaxlig(56);
			}
			int hash = (seed % (ulong)sdruhn.aaxlig(311)).ToString(sdruhm.aaxlid(45595)).GetHashCode();
			if (string.Concat(hash.ToString(), sdruhm.aaxlid(45593)).ToArray().Count() < sdruhn.aaxlig(6))
			{
				message = string.Format(sdruhm.aaxlid(45614), seed);
				message.Substring(sdruhn.aaxlig(0), message.Length - sdruhn.aaxlig(1));
				return sdruhn.aaxlig(0) != 0;
			}
		}
		// The reduced seed, possibly XORed, is what the next step receives, not the caller's
		// original seed.
		return sdrttf.hrjopy(seed, value, kind, out message);
	}
}
