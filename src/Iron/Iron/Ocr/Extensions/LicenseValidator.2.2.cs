/*
 * Starts the step chain from a fixed seed and turns any exception it raises into a
 * LicensingException for the product.
 */
using System;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions {
	internal static class LicenseValidator {
		public static bool TryValidate(string licenseKey, xjirdg product, out string message) {
			// message is set before the try, so the catch can always concatenate it, even when no
			// step assigned it before throwing.
			message = "";
			try {
				ulong seed = (ulong)xjirwm.pdciqk(646);
				return LicenseCheckStep01.Evaluate(seed, licenseKey, product, out message);
			} catch (Exception ex) {
				// Trim strips surrounding whitespace, for example when message is still empty.
				throw new LicensingException(product, (message + xjirwl.pdciqh(47623) + ex.Message).Trim());
			}
		}
	}
}
