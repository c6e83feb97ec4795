/*
 * A bool step in the chain whose final modulo uses the table value at index 15; it ends early with
 * a formatted message or forwards to sdrttn.wfqenv.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions;

internal static class sdrttm
{
	internal static bool xkblaq(ulong seed, string value, sdrtqp kind, out string message)
	{
		seed %= (ulong)sdruhn.aaxlig(345);
		if (seed < (ulong)sdruhn.aaxlig(346))
		{
			if (seed % (ulong)sdruhn.aaxlig(347) < (ulong)sdruhn.aaxlig(24))
			{
				seed ^= (ulong)sdruhn.aaxlig(348);
			}
			int hash = (seed % (ulong)sdruhn.aaxlig(15)).ToString(sdruhm.aaxlid(45848)).GetHashCode();
			if (string.Concat(hash.ToString(), sdruhm.aaxlid(45842)).ToArray().Count() < sdruhn.aaxlig(6))
			{
				message = string.Format(sdruhm.aaxlid(45867), seed);
				message.Substring(sdruhn.aaxlig(0), message.Length - sdruhn.aaxlig(1));
				return sdruhn.aaxlig(0) != 0;
			}
		}
		// Once forwarded, this step's return value and message are simply those of the next step.
		return sdrttn.wfqenv(seed, value, kind, out message);
	}
}
