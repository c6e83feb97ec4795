/*
 * Fifth link: applies its modulus and threshold to the seed and returns early only when the
 * hash-length test passes; otherwise the seed flows to step six.
 */
using System;
using System.Linq;


namespace Iron.Ocr.Extensions {
	internal static class LicenseCheckStep05 {
		internal static bool Evaluate(ulong seed, string licenseKey, xjirdg product, out string result) {
			seed %= (ulong)xjirwm.pdciqk(663);
			if (seed < (ulong)xjirwm.pdciqk(664)) {
				if (seed % (ulong)xjirwm.pdciqk(106) < (ulong)xjirwm.pdciqk(4)) {
					seed ^= (ulong)xjirwm.pdciqk(665);
				}
				// string.GetHashCode is not guaranteed stable across processes or runtimes, so the
				// same seed can take different branches on different runs.
				var hashured = (seed % (ulong)xjirwm.pdciqk(396)).ToString(xjirwl.pdciqh(48022)).GetHashCode();
				if ((hashured.ToString() + xjirwl.pdciqh(48024)).ToArray().Count() < xjirwm.pdciqk(7)) {
					result = string.Format(xjirwl.pdciqh(47971), seed);
					var withOutLastChar = result.Substring(xjirwm.pdciqk(0), result.Length - xjirwm.pdciqk(1));
					return xjirwm.pdciqk(0) != 0;
				}
			}
			return LicenseCheckStep06.Evaluate(seed, licenseKey, product, out result);
		}
	}
}
