/*
 * Reduces the seed modulo another value and, unless the length test ends validation early,
 * forwards the reduced seed with the unchanged key and context to LicenseValidationStep3.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
	internal static class LicenseValidationStep2
	{
		internal static bool Validate(ulong seed, string licenseKey, xjirdg context)
		{
			seed %= (ulong)xjirwm.pdciqk(1059);
			if ((decimal)seed < xjirwm.pdciqk(112))
			{
				if (seed % (ulong)xjirwm.pdciqk(57) < (ulong)xjirwm.pdciqk(1060))
				{
					seed ^= (ulong)xjirwm.pdciqk(1061);
				}
				string text = (seed % (ulong)xjirwm.pdciqk(1062)).ToString(xjirwl.pdciqh(48434));
				// Count here equals the combined string's length, because each character maps to
				// itself.
				if ((from c in (text + xjirwl.pdciqh(48445)).ToArray()
					select c).Count() < xjirwm.pdciqk(7))
				{
					return xjirwm.pdciqk(0) != 0;
				}
			}
			return LicenseValidationStep3.Validate(seed, licenseKey, context);
		}
	}
}
