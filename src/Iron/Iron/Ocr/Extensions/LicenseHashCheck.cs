/*
 * Decides a bool from a seed shifted by the clock. Once the static hashMatched flag turns true,
 * this method never resets it; while it is false, the key goes to xjirnk.rcvaur.
 */
using System;
using EvtaLiaware.Logger;

namespace Iron.Ocr.Extensions {
	internal static class LicenseHashCheck {
		internal static bool hashMatched;

		internal static bool Check(ulong seed, string licenseKey, xjirdg product) {
			// Millisecond runs from 0 to 999, so a seed of 100 becomes anything from 100 to 1099,
			// depending on the clock.
			seed += (ulong)DateTime.Now.Millisecond;
			string hashMe = seed.ToString() + string.Format(xjirwl.pdciqh(47654), licenseKey, seed.GetHashCode());
			if (!hashMatched) {
				hashMatched = hashMe == seed.ToString(xjirwl.pdciqh(47676));
			}
			if (hashMatched) {
				string TestHash = string.Format(xjirwl.pdciqh(47678), seed.GetHashCode());
				var withOutLastChar = TestHash.Substring(xjirwm.pdciqk(0), TestHash.Length - xjirwm.pdciqk(1));
				return xjirwm.pdciqk(1) != 0;
			} else {
				return xjirnk.rcvaur(licenseKey, product);
			}
		}
	}
}
