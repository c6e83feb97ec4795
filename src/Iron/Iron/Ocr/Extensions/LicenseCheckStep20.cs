/*
 * Twentieth link, next to last: the same modulus, threshold, XOR and hash-length pattern,
 * forwarding to step twenty-one on a miss.
 */
using System;
using System.Linq;


namespace Iron.Ocr.Extensions {
	internal static class LicenseCheckStep20 {
		internal static bool Evaluate(ulong seed, string licenseKey, xjirdg product, out string result) {
			seed %= (ulong)xjirwm.pdciqk(728);
			if (seed < (ulong)xjirwm.pdciqk(729)) {
				if (seed % (ulong)xjirwm.pdciqk(730) < (ulong)xjirwm.pdciqk(4)) {
					seed ^= (ulong)xjirwm.pdciqk(731);
				}
				// The remainder is formatted with a format string from xjirwl.pdciqh before
				// hashing, so the hashed text depends on that format as well as on the seed.
				var hashured = (seed % (ulong)xjirwm.pdciqk(113)).ToString(xjirwl.pdciqh(47551)).GetHashCode();
				if ((hashured.ToString() + xjirwl.pdciqh(47496)).ToArray().Count() < xjirwm.pdciqk(7)) {
					result = string.Format(xjirwl.pdciqh(47503), seed);
					var withOutLastChar = result.Substring(xjirwm.pdciqk(0), result.Length - xjirwm.pdciqk(1));
					return xjirwm.pdciqk(0) != 0;
				}
			}
			return LicenseCheckStep21.Evaluate(seed, licenseKey, product, out result);
		}
	}
}
