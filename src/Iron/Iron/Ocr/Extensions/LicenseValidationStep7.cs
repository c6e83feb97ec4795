/*
 * Reduces the seed, may alter it by XOR, and either ends validation through the length test or
 * continues to LicenseValidationStep8.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
	internal static class LicenseValidationStep7
	{
		internal static bool Validate(ulong seed, string licenseKey, xjirdg context)
		{
			seed %= (ulong)xjirwm.pdciqk(1079);
			if ((decimal)seed < xjirwm.pdciqk(1080))
			{
				if (seed % (ulong)xjirwm.pdciqk(539) < (ulong)xjirwm.pdciqk(607))
				{
					seed ^= (ulong)xjirwm.pdciqk(1081);
				}
				string text = (seed % (ulong)xjirwm.pdciqk(1082)).ToString(xjirwl.pdciqh(45703));
				// The result returned on a short string comes from xjirwm.pdciqk(0) compared with
				// zero, and no later step runs.
				if ((from c in (text + xjirwl.pdciqh(45711)).ToArray()
					select c).Count() < xjirwm.pdciqk(7))
				{
					return xjirwm.pdciqk(0) != 0;
				}
			}
			return LicenseValidationStep8.Validate(seed, licenseKey, context);
		}
	}
}
