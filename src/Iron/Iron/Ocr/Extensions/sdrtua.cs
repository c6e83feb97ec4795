/*
 * A void step in the chain with its XOR test at index 37 and final modulo at index 99; it ends the
 * chain or forwards to sdrtub.kggvms.
 */
using System;
using System.Linq;
using Iron.Ocr.Extensions;

namespace Iron.Ocr.Extensions;

internal static class sdrtua
{
	internal static void tyujgi(ulong seed, string value, sdrtqp kind)
	{
		seed %= (ulong)sdruhn.aaxlig(401);
		if (seed < (ulong)sdruhn.aaxlig(402))
		{
			if (seed % (ulong)sdruhn.aaxlig(37) < (ulong)sdruhn.aaxlig(8))
			{
				seed ^= (ulong)sdruhn.aaxlig(403);
			}
			int hash = (seed % (ulong)sdruhn.aaxlig(99)).ToString(sdruhm.aaxlid(48170)).GetHashCode();
			if ((hash.ToString() + sdruhm.aaxlid(48164)).ToArray().Count() < sdruhn.aaxlig(6))
			{
				return;
			}
		}
		// The seed handed on has already been reduced by every step before this one.
		sdrtub.kggvms(seed, value, kind);
	}
}
