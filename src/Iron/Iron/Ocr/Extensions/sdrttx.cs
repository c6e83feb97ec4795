/*
 * A void step in the chain whose XOR test uses the table value at index 37; a hash-length test
 * then ends the chain or forwards to sdrtty.veksnu.
 */
using System;
using System.Linq;
using Iron.Ocr.Extensions;

namespace Iron.Ocr.Extensions;

internal static class sdrttx
{
	internal static void vwelak(ulong seed, string value, sdrtqp kind)
	{
		seed %= (ulong)sdruhn.aaxlig(388);
		if (seed < (ulong)sdruhn.aaxlig(389))
		{
			if (seed % (ulong)sdruhn.aaxlig(37) < (ulong)sdruhn.aaxlig(10))
			{
				seed ^= (ulong)sdruhn.aaxlig(390);
			}
			int hash = (seed % (ulong)sdruhn.aaxlig(391)).ToString(sdruhm.aaxlid(48246)).GetHashCode();
			if ((hash.ToString() + sdruhm.aaxlid(48240)).ToArray().Count() < sdruhn.aaxlig(6))
			{
				return;
			}
		}
		// Because each step calls the next directly, call depth grows by one for each step the
		// seed passes.
		sdrtty.veksnu(seed, value, kind);
	}
}
