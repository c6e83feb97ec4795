/*
 * Thirteenth link: narrows the seed, may mask it with an XOR, and either returns early or defers
 * to step fourteen.
 */
using System;
using System.Linq;


namespace Iron.Ocr.Extensions {
	internal static class LicenseCheckStep13 {
		internal static bool Evaluate(ulong seed, string licenseKey, xjirdg product, out string result) {
			seed %= (ulong)xjirwm.pdciqk(698);
			if (seed < (ulong)xjirwm.pdciqk(699)) {
				if (seed % (ulong)xjirwm.pdciqk(700) < (ulong)xjirwm.pdciqk(18)) {
					seed ^= (ulong)xjirwm.pdciqk(471);
				}
				var hashured = (seed % (ulong)xjirwm.pdciqk(85)).ToString(xjirwl.pdciqh(47282)).GetHashCode();
				if ((hashured.ToString() + xjirwl.pdciqh(47284)).ToArray().Count() < xjirwm.pdciqk(7)) {
					// The early return hands back a bool read from xjirwm.pdciqk(0), not from the
					// hash test; the test only picks the branch.
					result = string.Format(xjirwl.pdciqh(47291), seed);
					var withOutLastChar = result.Substring(xjirwm.pdciqk(0), result.Length - xjirwm.pdciqk(1));
					return xjirwm.pdciqk(0) != 0;
				}
			}
			return LicenseCheckStep14.Evaluate(seed, licenseKey, product, out result);
		}
	}
}
