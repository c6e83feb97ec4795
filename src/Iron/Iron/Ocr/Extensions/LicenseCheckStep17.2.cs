/*
 * Seventeenth link: reduces the seed and maybe XORs it, then returns early with the formatted seed
 * or calls step eighteen.
 */
using System;
using System.Linq;


namespace Iron.Ocr.Extensions {
	internal static class LicenseCheckStep17 {
		internal static bool Evaluate(ulong seed, string licenseKey, xjirdg product, out string result) {
			// Each step reassigns its seed parameter, which is a copy of the caller's ulong, so
			// the caller's own variable keeps its value.
			seed %= (ulong)xjirwm.pdciqk(713);
			if (seed < (ulong)xjirwm.pdciqk(714)) {
				if (seed % (ulong)xjirwm.pdciqk(715) < (ulong)xjirwm.pdciqk(4)) {
					seed ^= (ulong)xjirwm.pdciqk(716);
				}
				var hashured = (seed % (ulong)xjirwm.pdciqk(717)).ToString(xjirwl.pdciqh(47109)).GetHashCode();
				if ((hashured.ToString() + xjirwl.pdciqh(47115)).ToArray().Count() < xjirwm.pdciqk(7)) {
					result = string.Format(xjirwl.pdciqh(47122), seed);
					var withOutLastChar = result.Substring(xjirwm.pdciqk(0), result.Length - xjirwm.pdciqk(1));
					return xjirwm.pdciqk(0) != 0;
				}
			}
			return LicenseCheckStep18.Evaluate(seed, licenseKey, product, out result);
		}
	}
}
