/*
 * A bool step in the chain: the seed is reduced and maybe XORed, and a hash-length test chooses
 * between an early return with a message and sdrtto.qocqjs.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions;

internal static class sdrttn
{
	internal static bool wfqenv(ulong seed, string value, sdrtqp kind, out string message)
	{
		seed %= (ulong)sdruhn.aaxlig(349);
		if (seed < (ulong)sdruhn.aaxlig(350))
		{
			if (seed % (ulong)sdruhn.aaxlig(351) < (ulong)sdruhn.aaxlig(27))
			{
				seed ^= (ulong)sdruhn.aaxlig(352);
			}
			int hash = (seed % (ulong)sdruhn.aaxlig(353)).ToString(sdruhm.aaxlid(45878)).GetHashCode();
			// The count covers the hash digits, any leading minus sign and every character of the
			// suffix.
			if (string.Concat(hash.ToString(), sdruhm.aaxlid(45872)).ToArray().Count() < sdruhn.aaxlig(6))
			{
				message = string.Format(sdruhm.aaxlid(48330), seed);
				message.Substring(sdruhn.aaxlig(0), message.Length - sdruhn.aaxlig(1));
				return sdruhn.aaxlig(0) != 0;
			}
		}
		return sdrtto.qocqjs(seed, value, kind, out message);
	}
}
