/*
 * Takes the seed from Step8, applies the same reduce-and-check pattern and then passes everything
 * to LicenseValidationStep10.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
	internal static class LicenseValidationStep9
	{
		internal static bool Validate(ulong seed, string licenseKey, xjirdg context)
		{
			seed %= (ulong)xjirwm.pdciqk(1088);
			if ((decimal)seed < xjirwm.pdciqk(75))
			{
				if (seed % (ulong)xjirwm.pdciqk(1089) < (ulong)xjirwm.pdciqk(121))
				{
					seed ^= (ulong)xjirwm.pdciqk(1090);
				}
				string text = (seed % (ulong)xjirwm.pdciqk(1091)).ToString(xjirwl.pdciqh(45695));
				// Count equals the length of the formatted remainder plus the suffix, since the
				// projection is identity.
				if ((from c in (text + xjirwl.pdciqh(45640)).ToArray()
					select c).Count() < xjirwm.pdciqk(7))
				{
					return xjirwm.pdciqk(0) != 0;
				}
			}
			return LicenseValidationStep10.Validate(seed, licenseKey, context);
		}
	}
}
