/*
 * Reduces the seed a final time before the last step and, unless the length check returns early,
 * forwards the seed, key and context to LicenseValidationStep11.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
	internal static class LicenseValidationStep10
	{
		internal static bool Validate(ulong seed, string licenseKey, xjirdg context)
		{
			seed %= (ulong)xjirwm.pdciqk(1092);
			if ((decimal)seed < xjirwm.pdciqk(1093))
			{
				if (seed % (ulong)xjirwm.pdciqk(810) < (ulong)xjirwm.pdciqk(1094))
				{
					seed ^= (ulong)xjirwm.pdciqk(1095);
				}
				string text = (seed % (ulong)xjirwm.pdciqk(1096)).ToString(xjirwl.pdciqh(45658));
				// The early return skips Step11 and therefore xjirnk.rcvaus entirely.
				if ((from c in (text + xjirwl.pdciqh(45662)).ToArray()
					select c).Count() < xjirwm.pdciqk(7))
				{
					return xjirwm.pdciqk(0) != 0;
				}
			}
			return LicenseValidationStep11.Validate(seed, licenseKey, context);
		}
	}
}
