/*
 * Another bool step in the chain: it reduces the seed, may flip bits with an XOR, then either
 * returns early with a seed-based message or forwards to sdrtth.ggkpln.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions;

internal static class sdrttg
{
	internal static bool bwythg(ulong seed, string value, sdrtqp kind, out string message)
	{
		seed %= (ulong)sdruhn.aaxlig(317);
		if (seed < (ulong)sdruhn.aaxlig(318))
		{
			if (seed % (ulong)sdruhn.aaxlig(319) < (ulong)sdruhn.aaxlig(30))
			{
				seed ^= (ulong)sdruhn.aaxlig(320);
			}
			int hash = (seed % (ulong)sdruhn.aaxlig(321)).ToString(sdruhm.aaxlid(46043)).GetHashCode();
			if (string.Concat(hash.ToString(), sdruhm.aaxlid(46041)).ToArray().Count() < sdruhn.aaxlig(6))
			{
				message = string.Format(sdruhm.aaxlid(46062), seed);
				message.Substring(sdruhn.aaxlig(0), message.Length - sdruhn.aaxlig(1));
				return sdruhn.aaxlig(0) != 0;
			}
		}
		// When the seed is at or above the threshold, the hash test is skipped and control always
		// passes on.
		return sdrtth.ggkpln(seed, value, kind, out message);
	}
}
