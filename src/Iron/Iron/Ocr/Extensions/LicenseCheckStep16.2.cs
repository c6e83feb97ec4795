/*
 * Sixteenth link: keeps the chain's pattern, working only on the seed and forwarding licenseKey
 * and product untouched to step seventeen.
 */
using System;
using System.Linq;


namespace Iron.Ocr.Extensions {
	internal static class LicenseCheckStep16 {
		internal static bool Evaluate(ulong seed, string licenseKey, xjirdg product, out string result) {
			seed %= (ulong)xjirwm.pdciqk(709);
			if (seed < (ulong)xjirwm.pdciqk(710)) {
				if (seed % (ulong)xjirwm.pdciqk(711) < (ulong)xjirwm.pdciqk(15)) {
					seed ^= (ulong)xjirwm.pdciqk(712);
				}
				// The hashed string comes from a remainder, so only a bounded set of distinct
				// strings can reach GetHashCode in this step.
				var hashured = (seed % (ulong)xjirwm.pdciqk(109)).ToString(xjirwl.pdciqh(47141)).GetHashCode();
				if ((hashured.ToString() + xjirwl.pdciqh(47146)).ToArray().Count() < xjirwm.pdciqk(7)) {
					result = string.Format(xjirwl.pdciqh(47152), seed);
					var withOutLastChar = result.Substring(xjirwm.pdciqk(0), result.Length - xjirwm.pdciqk(1));
					return xjirwm.pdciqk(0) != 0;
				}
			}
			return LicenseCheckStep17.Evaluate(seed, licenseKey, product, out result);
		}
	}
}
