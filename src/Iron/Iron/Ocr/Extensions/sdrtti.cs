/*
 * A bool step in the chain whose XOR test and final modulo both use the table value at index 8; it
 * ends early with a message or forwards to sdrttj.bgftet.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions;

internal static class sdrtti
{
	internal static bool phxiht(ulong seed, string value, sdrtqp kind, out string message)
	{
		seed %= (ulong)sdruhn.aaxlig(327);
		if (seed < (ulong)sdruhn.aaxlig(328))
		{
			if (seed % (ulong)sdruhn.aaxlig(329) < (ulong)sdruhn.aaxlig(8))
			{
				seed ^= (ulong)sdruhn.aaxlig(330);
			}
			int hash = (seed % (ulong)sdruhn.aaxlig(8)).ToString(sdruhm.aaxlid(45979)).GetHashCode();
			if (string.Concat(hash.ToString(), sdruhm.aaxlid(45973)).ToArray().Count() < sdruhn.aaxlig(6))
			{
				message = string.Format(sdruhm.aaxlid(45998), seed);
				message.Substring(sdruhn.aaxlig(0), message.Length - sdruhn.aaxlig(1));
				return sdruhn.aaxlig(0) != 0;
			}
		}
		// The out message is set either on the early path above or by the next step, so every
		// return path assigns it.
		return sdrttj.bgftet(seed, value, kind, out message);
	}
}
