/*
 * Further reduces the seed and, when the length check does not end validation, forwards the seed,
 * key and context to LicenseValidationStep6.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
	internal static class LicenseValidationStep5
	{
		internal static bool Validate(ulong seed, string licenseKey, xjirdg context)
		{
			seed %= (ulong)xjirwm.pdciqk(1072);
			// Seeds at or above this threshold skip the XOR and the length check and go straight
			// to the next step.
			if ((decimal)seed < xjirwm.pdciqk(578))
			{
				if (seed % (ulong)xjirwm.pdciqk(1073) < (ulong)xjirwm.pdciqk(567))
				{
					seed ^= (ulong)xjirwm.pdciqk(1074);
				}
				string text = (seed % (ulong)xjirwm.pdciqk(1075)).ToString(xjirwl.pdciqh(45772));
				if ((from c in (text + xjirwl.pdciqh(45781)).ToArray()
					select c).Count() < xjirwm.pdciqk(7))
				{
					return xjirwm.pdciqk(0) != 0;
				}
			}
			return LicenseValidationStep6.Validate(seed, licenseKey, context);
		}
	}
}
