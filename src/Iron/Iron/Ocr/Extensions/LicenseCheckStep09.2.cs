/*
 * Ninth link: the threshold test skips the whole inner block for large reduced seeds, which then
 * go straight to step ten with no XOR.
 */
using System;
using System.Linq;


namespace Iron.Ocr.Extensions {
	internal static class LicenseCheckStep09 {
		internal static bool Evaluate(ulong seed, string licenseKey, xjirdg product, out string result) {
			seed %= (ulong)xjirwm.pdciqk(680);
			if (seed < (ulong)xjirwm.pdciqk(681)) {
				if (seed % (ulong)xjirwm.pdciqk(682) < (ulong)xjirwm.pdciqk(4)) {
					// XOR on a ulong stays in range but can produce a value larger than the
					// modulus just applied; the next step reduces it again.
					seed ^= (ulong)xjirwm.pdciqk(683);
				}
				var hashured = (seed % (ulong)xjirwm.pdciqk(310)).ToString(xjirwl.pdciqh(47884)).GetHashCode();
				if ((hashured.ToString() + xjirwl.pdciqh(47886)).ToArray().Count() < xjirwm.pdciqk(7)) {
					result = string.Format(xjirwl.pdciqh(47893), seed);
					var withOutLastChar = result.Substring(xjirwm.pdciqk(0), result.Length - xjirwm.pdciqk(1));
					return xjirwm.pdciqk(0) != 0;
				}
			}
			return LicenseCheckStep10.Evaluate(seed, licenseKey, product, out result);
		}
	}
}
