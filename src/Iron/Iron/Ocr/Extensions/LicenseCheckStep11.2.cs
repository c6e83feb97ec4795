/*
 * Eleventh link: the same modulus, threshold, conditional XOR and hash-length check, ending in a
 * call to step twelve when the check fails.
 */
using System;
using System.Linq;


namespace Iron.Ocr.Extensions {
	internal static class LicenseCheckStep11 {
		internal static bool Evaluate(ulong seed, string licenseKey, xjirdg product, out string result) {
			seed %= (ulong)xjirwm.pdciqk(689);
			// Seeds at or above the threshold skip hashing entirely, so for them this step costs
			// one modulus and one compare.
			if (seed < (ulong)xjirwm.pdciqk(690)) {
				if (seed % (ulong)xjirwm.pdciqk(691) < (ulong)xjirwm.pdciqk(115)) {
					seed ^= (ulong)xjirwm.pdciqk(692);
				}
				var hashured = (seed % (ulong)xjirwm.pdciqk(693)).ToString(xjirwl.pdciqh(47359)).GetHashCode();
				if ((hashured.ToString() + xjirwl.pdciqh(47297)).ToArray().Count() < xjirwm.pdciqk(7)) {
					result = string.Format(xjirwl.pdciqh(47304), seed);
					var withOutLastChar = result.Substring(xjirwm.pdciqk(0), result.Length - xjirwm.pdciqk(1));
					return xjirwm.pdciqk(0) != 0;
				}
			}
			return LicenseCheckStep12.Evaluate(seed, licenseKey, product, out result);
		}
	}
}
