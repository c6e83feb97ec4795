/*
 * Opens a chain of 21 Evaluate steps. Each step reduces the seed by a modulus, may XOR it, and
 * then either returns early with a formatted result or passes the changed seed on to the next
 * step.
 */
using System;
using System.Linq;
namespace Iron.Ocr.Extensions {
	internal static class LicenseCheckStep01 {
		internal static bool Evaluate(ulong seed, string licenseKey, xjirdg product, out string result) {
			seed %= (ulong)xjirwm.pdciqk(647);
			if (seed < (ulong)xjirwm.pdciqk(648)) {
				if (seed % (ulong)xjirwm.pdciqk(509) < (ulong)xjirwm.pdciqk(18)) {
					seed ^= (ulong)xjirwm.pdciqk(649);
				}
				var hashured = (seed % (ulong)xjirwm.pdciqk(650)).ToString(xjirwl.pdciqh(47630)).GetHashCode();
				if ((hashured.ToString() + xjirwl.pdciqh(47632)).ToArray().Count() < xjirwm.pdciqk(7)) {
					result = string.Format(xjirwl.pdciqh(47643), seed);
					var withOutLastChar = result.Substring(xjirwm.pdciqk(0), result.Length - xjirwm.pdciqk(1));
					return xjirwm.pdciqk(0) != 0;
				}
			}
			// The next step receives the seed already reduced here, so the order of the steps
			// decides every later value.
			return LicenseCheckStep02.Evaluate(seed, licenseKey, product, out result);
		}
	}
}
