/*
 * Applies the same reduce, maybe-XOR, format and length-check pattern as the other steps, then
 * passes the seed on to LicenseValidationStep5 unless the check ends the chain.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
	internal static class LicenseValidationStep4
	{
		internal static bool Validate(ulong seed, string licenseKey, xjirdg context)
		{
			seed %= (ulong)xjirwm.pdciqk(1067);
			if ((decimal)seed < xjirwm.pdciqk(1068))
			{
				if (seed % (ulong)xjirwm.pdciqk(121) < (ulong)xjirwm.pdciqk(1069))
				{
					seed ^= (ulong)xjirwm.pdciqk(1070);
				}
				string text = (seed % (ulong)xjirwm.pdciqk(1071)).ToString(xjirwl.pdciqh(45804));
				// Only a short combined string stops the chain, since Count is the string's
				// length.
				if ((from c in (text + xjirwl.pdciqh(45808)).ToArray()
					select c).Count() < xjirwm.pdciqk(7))
				{
					return xjirwm.pdciqk(0) != 0;
				}
			}
			return LicenseValidationStep5.Validate(seed, licenseKey, context);
		}
	}
}
