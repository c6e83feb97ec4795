/*
 * A bool step in the same chain: after the modulo and optional XOR, a hash-length test either
 * stops the chain with a formatted message or hands the reduced seed to sdrtti.phxiht.
 */
using System;
using System.Linq;
using Iron.Ocr.Extensions;

namespace Iron.Ocr.Extensions;

internal static class sdrtth
{
	internal static bool ggkpln(ulong seed, string value, sdrtqp kind, out string message)
	{
		seed %= (ulong)sdruhn.aaxlig(322);
		if (seed < (ulong)sdruhn.aaxlig(323))
		{
			if (seed % (ulong)sdruhn.aaxlig(324) < (ulong)sdruhn.aaxlig(30))
			{
				seed ^= (ulong)sdruhn.aaxlig(325);
			}
			int hash = (seed % (ulong)sdruhn.aaxlig(326)).ToString(sdruhm.aaxlid(46077)).GetHashCode();
			// The hash comes from the seed reduced once more and formatted as text, so only the
			// remainder affects the length.
			if (string.Concat(hash.ToString(), sdruhm.aaxlid(46071)).ToArray().Count() < sdruhn.aaxlig(6))
			{
				message = string.Format(sdruhm.aaxlid(46064), seed);
				message.Substring(sdruhn.aaxlig(0), message.Length - sdruhn.aaxlig(1));
				return sdruhn.aaxlig(0) != 0;
			}
		}
		return sdrtti.phxiht(seed, value, kind, out message);
	}
}
