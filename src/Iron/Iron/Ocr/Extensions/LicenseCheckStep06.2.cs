/*
 * Sixth link, the same as step five apart from its constant indices and the step it calls next.
 */
using System;
using System.Linq;


namespace Iron.Ocr.Extensions {
	internal static class LicenseCheckStep06 {
		internal static bool Evaluate(ulong seed, string licenseKey, xjirdg product, out string result) {
			seed %= (ulong)xjirwm.pdciqk(666);
			if (seed < (ulong)xjirwm.pdciqk(667)) {
				if (seed % (ulong)xjirwm.pdciqk(668) < (ulong)xjirwm.pdciqk(8)) {
					seed ^= (ulong)xjirwm.pdciqk(669);
				}
				var hashured = (seed % (ulong)xjirwm.pdciqk(670)).ToString(xjirwl.pdciqh(47992)).GetHashCode();
				if ((hashured.ToString() + xjirwl.pdciqh(47994)).ToArray().Count() < xjirwm.pdciqk(7)) {
					// result is set only on this early branch; on fall-through the out value comes
					// from whichever later step returns.
					result = string.Format(xjirwl.pdciqh(47941), seed);
					var withOutLastChar = result.Substring(xjirwm.pdciqk(0), result.Length - xjirwm.pdciqk(1));
					return xjirwm.pdciqk(0) != 0;
				}
			}
			return LicenseCheckStep07.Evaluate(seed, licenseKey, product, out result);
		}
	}
}
