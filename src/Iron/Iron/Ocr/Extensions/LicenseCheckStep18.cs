/*
 * Eighteenth link: applies its own modulus, threshold and optional mask, then either returns with
 * a formatted seed or passes on to step nineteen.
 */
using System;
using System.Linq;


namespace Iron.Ocr.Extensions {
	internal static class LicenseCheckStep18 {
		internal static bool Evaluate(ulong seed, string licenseKey, xjirdg product, out string result) {
			seed %= (ulong)xjirwm.pdciqk(718);
			// If the seed stays at or above this threshold, hashing and formatting are skipped and
			// step nineteen gets the reduced seed.
			if (seed < (ulong)xjirwm.pdciqk(719)) {
				if (seed % (ulong)xjirwm.pdciqk(720) < (ulong)xjirwm.pdciqk(69)) {
					seed ^= (ulong)xjirwm.pdciqk(721);
				}
				var hashured = (seed % (ulong)xjirwm.pdciqk(722)).ToString(xjirwl.pdciqh(47608)).GetHashCode();
				if ((hashured.ToString() + xjirwl.pdciqh(47612)).ToArray().Count() < xjirwm.pdciqk(7)) {
					result = string.Format(xjirwl.pdciqh(47555), seed);
					var withOutLastChar = result.Substring(xjirwm.pdciqk(0), result.Length - xjirwm.pdciqk(1));
					return xjirwm.pdciqk(0) != 0;
				}
			}
			return LicenseCheckStep19.Evaluate(seed, licenseKey, product, out result);
		}
	}
}
