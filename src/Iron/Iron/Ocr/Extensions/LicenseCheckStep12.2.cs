/*
 * Twelfth link: passes licenseKey and product through unread and works only on the seed value
 * handed over by step eleven.
 */
using System;
using System.Linq;


namespace Iron.Ocr.Extensions {
	internal static class LicenseCheckStep12 {
		internal static bool Evaluate(ulong seed, string licenseKey, xjirdg product, out string result) {
			seed %= (ulong)xjirwm.pdciqk(694);
			if (seed < (ulong)xjirwm.pdciqk(695)) {
				if (seed % (ulong)xjirwm.pdciqk(231) < (ulong)xjirwm.pdciqk(16)) {
					seed ^= (ulong)xjirwm.pdciqk(696);
				}
				var hashured = (seed % (ulong)xjirwm.pdciqk(697)).ToString(xjirwl.pdciqh(47321)).GetHashCode();
				// When the check fails, whatever step thirteen and the steps after it decide
				// becomes this method's result.
				if ((hashured.ToString() + xjirwl.pdciqh(47323)).ToArray().Count() < xjirwm.pdciqk(7)) {
					result = string.Format(xjirwl.pdciqh(47265), seed);
					var withOutLastChar = result.Substring(xjirwm.pdciqk(0), result.Length - xjirwm.pdciqk(1));
					return xjirwm.pdciqk(0) != 0;
				}
			}
			return LicenseCheckStep13.Evaluate(seed, licenseKey, product, out result);
		}
	}
}
