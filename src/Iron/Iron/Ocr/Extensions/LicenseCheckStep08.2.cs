/*
 * Eighth link: reduces the seed and possibly XORs it, then returns early with the formatted seed
 * or forwards to step nine.
 */
using System;
using System.Linq;


namespace Iron.Ocr.Extensions {
	internal static class LicenseCheckStep08 {
		internal static bool Evaluate(ulong seed, string licenseKey, xjirdg product, out string result) {
			seed %= (ulong)xjirwm.pdciqk(676);
			if (seed < (ulong)xjirwm.pdciqk(677)) {
				if (seed % (ulong)xjirwm.pdciqk(389) < (ulong)xjirwm.pdciqk(9)) {
					seed ^= (ulong)xjirwm.pdciqk(678);
				}
				var hashured = (seed % (ulong)xjirwm.pdciqk(679)).ToString(xjirwl.pdciqh(47922)).GetHashCode();
				if ((hashured.ToString() + xjirwl.pdciqh(47924)).ToArray().Count() < xjirwm.pdciqk(7)) {
					// The format string comes from xjirwl.pdciqh and gets the final seed, after
					// the modulus and any XOR, as its only argument.
					result = string.Format(xjirwl.pdciqh(47931), seed);
					var withOutLastChar = result.Substring(xjirwm.pdciqk(0), result.Length - xjirwm.pdciqk(1));
					return xjirwm.pdciqk(0) != 0;
				}
			}
			return LicenseCheckStep09.Evaluate(seed, licenseKey, product, out result);
		}
	}
}
