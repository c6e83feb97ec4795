/*
 * Second link: reduces the incoming seed by its own modulus and tests it against a threshold. On a
 * miss it forwards the seed to step three and leaves result for later steps to fill.
 */
using System;
using System.Linq;


namespace Iron.Ocr.Extensions {
	internal static class LicenseCheckStep02 {
		internal static bool Evaluate(ulong seed, string licenseKey, xjirdg product, out string result) {
			// If xjirwm.pdciqk returned zero for this index, this modulus would throw
			// DivideByZeroException, which TryValidate rewraps.
			seed %= (ulong)xjirwm.pdciqk(651);
			if (seed < (ulong)xjirwm.pdciqk(652)) {
				if (seed % (ulong)xjirwm.pdciqk(602) < (ulong)xjirwm.pdciqk(15)) {
					seed ^= (ulong)xjirwm.pdciqk(653);
				}
				var hashured = (seed % (ulong)xjirwm.pdciqk(524)).ToString(xjirwl.pdciqh(48112)).GetHashCode();
				if ((hashured.ToString() + xjirwl.pdciqh(48114)).ToArray().Count() < xjirwm.pdciqk(7)) {
					result = string.Format(xjirwl.pdciqh(48125), seed);
					var withOutLastChar = result.Substring(xjirwm.pdciqk(0), result.Length - xjirwm.pdciqk(1));
					return xjirwm.pdciqk(0) != 0;
				}
			}
			return LicenseCheckStep03.Evaluate(seed, licenseKey, product, out result);
		}
	}
}
