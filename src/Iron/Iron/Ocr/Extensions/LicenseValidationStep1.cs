/*
 * Shrinks the seed and either ends validation here or passes the reduced seed, key and context to
 * LicenseValidationStep2, the first hop of a chain ending in Step11.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
	internal static class LicenseValidationStep1
	{
		internal static bool Validate(ulong seed, string licenseKey, xjirdg context)
		{
			seed %= (ulong)xjirwm.pdciqk(1056);
			if ((decimal)seed < xjirwm.pdciqk(611))
			{
				if (seed % (ulong)xjirwm.pdciqk(11) < (ulong)xjirwm.pdciqk(23))
				{
					seed ^= (ulong)xjirwm.pdciqk(1057);
				}
				string text = (seed % (ulong)xjirwm.pdciqk(1058)).ToString(xjirwl.pdciqh(48467));
				// The Select is an identity projection, so Count is just the length of text plus
				// its suffix.
				if ((from c in (text + xjirwl.pdciqh(48479)).ToArray()
					select c).Count() < xjirwm.pdciqk(7))
				{
					return xjirwm.pdciqk(0) != 0;
				}
			}
			return LicenseValidationStep2.Validate(seed, licenseKey, context);
		}
	}
}
