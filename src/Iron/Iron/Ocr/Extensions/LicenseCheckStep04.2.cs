/*
 * Fourth link: works only on the seed it gets and forwards licenseKey and product untouched toward
 * the chain's final call.
 */
using System;
using System.Linq;


namespace Iron.Ocr.Extensions {
	internal static class LicenseCheckStep04 {
		internal static bool Evaluate(ulong seed, string licenseKey, xjirdg product, out string result) {
			seed %= (ulong)xjirwm.pdciqk(658);
			if (seed < (ulong)xjirwm.pdciqk(659)) {
				if (seed % (ulong)xjirwm.pdciqk(660) < (ulong)xjirwm.pdciqk(8)) {
					seed ^= (ulong)xjirwm.pdciqk(661);
				}
				var hashured = (seed % (ulong)xjirwm.pdciqk(662)).ToString(xjirwl.pdciqh(48052)).GetHashCode();
				// The stringified int hash is 1 to 11 characters long, for example -12345 gives 6,
				// so that length plus the suffix's length picks the branch.
				if ((hashured.ToString() + xjirwl.pdciqh(48058)).ToArray().Count() < xjirwm.pdciqk(7)) {
					result = string.Format(xjirwl.pdciqh(48001), seed);
					var withOutLastChar = result.Substring(xjirwm.pdciqk(0), result.Length - xjirwm.pdciqk(1));
					return xjirwm.pdciqk(0) != 0;
				}
			}
			return LicenseCheckStep05.Evaluate(seed, licenseKey, product, out result);
		}
	}
}
