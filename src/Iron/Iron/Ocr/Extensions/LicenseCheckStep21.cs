/*
 * Last link of the chain: after its own modulus, threshold and XOR checks, it either returns early
 * or hands the seed, key and product to xjirjv.jkyopp.
 */
using System;
using System.Linq;


namespace Iron.Ocr.Extensions {
	internal static class LicenseCheckStep21 {
		internal static bool Evaluate(ulong seed, string licenseKey, xjirdg product, out string result) {
			seed %= (ulong)xjirwm.pdciqk(732);
			if (seed < (ulong)xjirwm.pdciqk(733)) {
				if (seed % (ulong)xjirwm.pdciqk(734) < (ulong)xjirwm.pdciqk(8)) {
					seed ^= (ulong)xjirwm.pdciqk(735);
				}
				var hashured = (seed % (ulong)xjirwm.pdciqk(736)).ToString(xjirwl.pdciqh(47458)).GetHashCode();
				if ((hashured.ToString() + xjirwl.pdciqh(47467)).ToArray().Count() < xjirwm.pdciqk(7)) {
					result = string.Format(xjirwl.pdciqh(47474), seed);
					var withOutLastChar = result.Substring(xjirwm.pdciqk(0), result.Length - xjirwm.pdciqk(1));
					return xjirwm.pdciqk(0) != 0;
				}
			}
			// Among the steps, this is the only one that passes licenseKey and product to
			// something other than another step.
			return xjirjv.jkyopp(seed, licenseKey, product, out result);
		}
	}
}
