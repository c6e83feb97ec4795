/*
 * A void step in the chain: it reduces the seed, may flip bits with an XOR, then either returns or
 * calls sdrttw.qoxbxf with the same value and kind.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions;

internal static class sdrttv
{
	internal static void cfeinz(ulong seed, string value, sdrtqp kind)
	{
		seed %= (ulong)sdruhn.aaxlig(378);
		if (seed < (ulong)sdruhn.aaxlig(379))
		{
			if (seed % (ulong)sdruhn.aaxlig(380) < (ulong)sdruhn.aaxlig(28))
			{
				seed ^= (ulong)sdruhn.aaxlig(381);
			}
			int hash = (seed % (ulong)sdruhn.aaxlig(382)).ToString(sdruhm.aaxlid(48212)).GetHashCode();
			// The early return needs both the threshold check above and this length check to pass.
			if ((hash.ToString() + sdruhm.aaxlid(48238)).ToArray().Count() < sdruhn.aaxlig(6))
			{
				return;
			}
		}
		sdrttw.qoxbxf(seed, value, kind);
	}
}
