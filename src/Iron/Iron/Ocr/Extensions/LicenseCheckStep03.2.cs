/*
 * Third link, built like the others: a modulus, a threshold, an optional XOR, then a hash-length
 * test that decides between returning here and calling step four.
 */
using System;
using System.Linq;


namespace Iron.Ocr.Extensions {
	internal static class LicenseCheckStep03 {
		internal static bool Evaluate(ulong seed, string licenseKey, xjirdg product, out string result) {
			seed %= (ulong)xjirwm.pdciqk(654);
			if (seed < (ulong)xjirwm.pdciqk(655)) {
				// Only seeds whose remainder under the inner divisor falls below the second bound
				// get the XOR mask; the rest pass on unchanged.
				if (seed % (ulong)xjirwm.pdciqk(20) < (ulong)xjirwm.pdciqk(18)) {
					seed ^= (ulong)xjirwm.pdciqk(656);
				}
				var hashured = (seed % (ulong)xjirwm.pdciqk(657)).ToString(xjirwl.pdciqh(48081)).GetHashCode();
				if ((hashured.ToString() + xjirwl.pdciqh(48087)).ToArray().Count() < xjirwm.pdciqk(7)) {
					result = string.Format(xjirwl.pdciqh(48095), seed);
					var withOutLastChar = result.Substring(xjirwm.pdciqk(0), result.Length - xjirwm.pdciqk(1));
					return xjirwm.pdciqk(0) != 0;
				}
			}
			return LicenseCheckStep04.Evaluate(seed, licenseKey, product, out result);
		}
	}
}
