/*
 * Seventh link: narrows the seed, XORs it when the inner test holds, and either formats it into
 * result or passes it to step eight.
 */
using System;
using System.Linq;


namespace Iron.Ocr.Extensions {
	internal static class LicenseCheckStep07 {
		internal static bool Evaluate(ulong seed, string licenseKey, xjirdg product, out string result) {
			seed %= (ulong)xjirwm.pdciqk(671);
			if (seed < (ulong)xjirwm.pdciqk(672)) {
				if (seed % (ulong)xjirwm.pdciqk(673) < (ulong)xjirwm.pdciqk(4)) {
					seed ^= (ulong)xjirwm.pdciqk(674);
				}
				// The seed is cut down by a second modulus and formatted before hashing, so within
				// one process, seeds that are equal modulo that divisor hash the same.
				var hashured = (seed % (ulong)xjirwm.pdciqk(675)).ToString(xjirwl.pdciqh(47962)).GetHashCode();
				if ((hashured.ToString() + xjirwl.pdciqh(47964)).ToArray().Count() < xjirwm.pdciqk(7)) {
					result = string.Format(xjirwl.pdciqh(47906), seed);
					var withOutLastChar = result.Substring(xjirwm.pdciqk(0), result.Length - xjirwm.pdciqk(1));
					return xjirwm.pdciqk(0) != 0;
				}
			}
			return LicenseCheckStep08.Evaluate(seed, licenseKey, product, out result);
		}
	}
}
