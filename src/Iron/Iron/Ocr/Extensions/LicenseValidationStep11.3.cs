/*
 * Ends the chain: adds the current millisecond (0 to 999) to the seed and, unless a static latch
 * is set, returns what xjirnk.rcvaus decides for the key and context.
 */
using System;

namespace Iron.Ocr.Extensions
{
	internal static class LicenseValidationStep11
	{
		/// <summary>
		/// Once set true, nothing shown resets it, so later calls in the process return early
		/// without calling xjirnk.rcvaus.
		/// </summary>
		internal static bool shortcutMatched;

		internal static bool Validate(ulong seed, string licenseKey, xjirdg context)
		{
			seed += (ulong)DateTime.Now.Millisecond;
			string text = seed.ToString() + string.Format(xjirwl.pdciqh(45572), licenseKey, seed.GetHashCode());
			if (!shortcutMatched)
			{
				shortcutMatched = text == seed.ToString(xjirwl.pdciqh(45597));
			}
			if (shortcutMatched)
			{
				string text2 = string.Format(xjirwl.pdciqh(45599), seed.GetHashCode());
				text2.Substring(xjirwm.pdciqk(0), text2.Length - xjirwm.pdciqk(1));
				return xjirwm.pdciqk(1) != 0;
			}
			return xjirnk.rcvaus(licenseKey, context);
		}
	}
}
