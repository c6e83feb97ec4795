/*
 * Tenth link, midway through the chain: reduces the seed, may XOR it, and chooses between an early
 * formatted return and step eleven.
 */
using System;
using System.Linq;


namespace Iron.Ocr.Extensions {
	internal static class LicenseCheckStep10 {
		internal static bool Evaluate(ulong seed, string licenseKey, xjirdg product, out string result) {
			seed %= (ulong)xjirwm.pdciqk(684);
			if (seed < (ulong)xjirwm.pdciqk(685)) {
				if (seed % (ulong)xjirwm.pdciqk(686) < (ulong)xjirwm.pdciqk(15)) {
					seed ^= (ulong)xjirwm.pdciqk(687);
				}
				var hashured = (seed % (ulong)xjirwm.pdciqk(688)).ToString(xjirwl.pdciqh(47334)).GetHashCode();
				// ToArray().Count() counts the characters of the joined string, the same number as
				// its Length.
				if ((hashured.ToString() + xjirwl.pdciqh(47336)).ToArray().Count() < xjirwm.pdciqk(7)) {
					result = string.Format(xjirwl.pdciqh(47343), seed);
					var withOutLastChar = result.Substring(xjirwm.pdciqk(0), result.Length - xjirwm.pdciqk(1));
					return xjirwm.pdciqk(0) != 0;
				}
			}
			return LicenseCheckStep11.Evaluate(seed, licenseKey, product, out result);
		}
	}
}
