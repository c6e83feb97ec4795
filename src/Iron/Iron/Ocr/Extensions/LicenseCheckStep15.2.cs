/*
 * Fifteenth link: reduces the seed, tests it, may XOR it, and forwards it to step sixteen when no
 * early return occurs.
 */
using System;
using System.Linq;


namespace Iron.Ocr.Extensions {
	internal static class LicenseCheckStep15 {
		internal static bool Evaluate(ulong seed, string licenseKey, xjirdg product, out string result) {
			seed %= (ulong)xjirwm.pdciqk(706);
			if (seed < (ulong)xjirwm.pdciqk(31)) {
				if (seed % (ulong)xjirwm.pdciqk(707) < (ulong)xjirwm.pdciqk(15)) {
					// This XOR mask comes from the same index as step twelve's mask, but here it
					// acts on a seed shaped by different divisors.
					seed ^= (ulong)xjirwm.pdciqk(696);
				}
				var hashured = (seed % (ulong)xjirwm.pdciqk(708)).ToString(xjirwl.pdciqh(47172)).GetHashCode();
				if ((hashured.ToString() + xjirwl.pdciqh(47177)).ToArray().Count() < xjirwm.pdciqk(7)) {
					result = string.Format(xjirwl.pdciqh(47185), seed);
					var withOutLastChar = result.Substring(xjirwm.pdciqk(0), result.Length - xjirwm.pdciqk(1));
					return xjirwm.pdciqk(0) != 0;
				}
			}
			return LicenseCheckStep16.Evaluate(seed, licenseKey, product, out result);
		}
	}
}
