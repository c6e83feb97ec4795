/*
 * Nineteenth link: narrows the seed, may XOR it, and either ends the chain early or calls step
 * twenty.
 */
using System;
using System.Linq;


namespace Iron.Ocr.Extensions {
	internal static class LicenseCheckStep19 {
		internal static bool Evaluate(ulong seed, string licenseKey, xjirdg product, out string result) {
			seed %= (ulong)xjirwm.pdciqk(723);
			if (seed < (ulong)xjirwm.pdciqk(724)) {
				if (seed % (ulong)xjirwm.pdciqk(725) < (ulong)xjirwm.pdciqk(9)) {
					seed ^= (ulong)xjirwm.pdciqk(726);
				}
				var hashured = (seed % (ulong)xjirwm.pdciqk(727)).ToString(xjirwl.pdciqh(47581)).GetHashCode();
				// An exception thrown here or in any later step propagates up the chain to
				// TryValidate, which rethrows it as a LicensingException.
				if ((hashured.ToString() + xjirwl.pdciqh(47526)).ToArray().Count() < xjirwm.pdciqk(7)) {
					result = string.Format(xjirwl.pdciqh(47533), seed);
					var withOutLastChar = result.Substring(xjirwm.pdciqk(0), result.Length - xjirwm.pdciqk(1));
					return xjirwm.pdciqk(0) != 0;
				}
			}
			return LicenseCheckStep20.Evaluate(seed, licenseKey, product, out result);
		}
	}
}
