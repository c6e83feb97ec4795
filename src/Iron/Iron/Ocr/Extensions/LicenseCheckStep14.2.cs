/*
 * Fourteenth link: the same steps as its neighbours with its own divisors, threshold and mask,
 * then a hand-off to step fifteen.
 */
using System;
using System.Linq;


namespace Iron.Ocr.Extensions {
	internal static class LicenseCheckStep14 {
		internal static bool Evaluate(ulong seed, string licenseKey, xjirdg product, out string result) {
			seed %= (ulong)xjirwm.pdciqk(701);
			if (seed < (ulong)xjirwm.pdciqk(702)) {
				// The inner bound here uses index 7, the same value the hash-length test below
				// compares against.
				if (seed % (ulong)xjirwm.pdciqk(703) < (ulong)xjirwm.pdciqk(7)) {
					seed ^= (ulong)xjirwm.pdciqk(704);
				}
				var hashured = (seed % (ulong)xjirwm.pdciqk(705)).ToString(xjirwl.pdciqh(47202)).GetHashCode();
				if ((hashured.ToString() + xjirwl.pdciqh(47210)).ToArray().Count() < xjirwm.pdciqk(7)) {
					result = string.Format(xjirwl.pdciqh(47217), seed);
					var withOutLastChar = result.Substring(xjirwm.pdciqk(0), result.Length - xjirwm.pdciqk(1));
					return xjirwm.pdciqk(0) != 0;
				}
			}
			return LicenseCheckStep15.Evaluate(seed, licenseKey, product, out result);
		}
	}
}
