/*
 * The final step of the bool chain: it mixes the current millisecond into the seed, may latch a
 * static override flag, and otherwise delegates to sdruat.bsdtin without the seed.
 */
using System;

namespace Iron.Ocr.Extensions;

internal static class sdrttp
{
	/// <summary>
	/// This method only ever sets the flag to true, so after one match every later call takes the
	/// override path.
	/// </summary>
	internal static bool isOverridden;

	internal static bool lsmkat(ulong seed, string value, sdrtqp kind, out string message)
	{
		// Adds the clock's millisecond, 0 to 999; a seed of 5 at 250 ms becomes 255.
		seed += (ulong)DateTime.Now.Millisecond;
		string text = string.Concat(seed.ToString(), string.Format(sdruhm.aaxlid(48375), value, kind));
		if (!isOverridden)
		{
			// The flag is set only when the joined text equals the seed formatted another way.
			isOverridden = text == seed.ToString(sdruhm.aaxlid(48257));
		}
		if (isOverridden)
		{
			message = string.Format(sdruhm.aaxlid(48287), kind);
			message.Substring(sdruhn.aaxlig(0), message.Length - sdruhn.aaxlig(1));
			return sdruhn.aaxlig(1) != 0;
		}
		// Only value, kind and message go on here; the seed plays no further part.
		return sdruat.bsdtin(value, kind, out message);
	}
}
