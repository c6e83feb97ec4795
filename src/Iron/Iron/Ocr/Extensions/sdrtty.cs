/*
 * A void step in the chain whose final modulo uses the table value at index 122; it returns
 * silently or passes the seed on to sdrttz.qnmprp.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions;

internal static class sdrtty
{
	internal static void veksnu(ulong seed, string value, sdrtqp kind)
	{
		seed %= (ulong)sdruhn.aaxlig(392);
		if (seed < (ulong)sdruhn.aaxlig(393))
		{
			if (seed % (ulong)sdruhn.aaxlig(394) < (ulong)sdruhn.aaxlig(15))
			{
				seed ^= (ulong)sdruhn.aaxlig(395);
			}
			int hash = (seed % (ulong)sdruhn.aaxlig(122)).ToString(sdruhm.aaxlid(48137)).GetHashCode();
			if ((hash.ToString() + sdruhm.aaxlid(48131)).ToArray().Count() < sdruhn.aaxlig(6))
			{
				return;
			}
		}
		// Nothing is recorded when a step returns early; the chain just stops there.
		sdrttz.qnmprp(seed, value, kind);
	}
}
