/*
 * Reduces the seed again and, unless the formatted remainder is too short, forwards the seed, key
 * and context to LicenseValidationStep9.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
	internal static class LicenseValidationStep8
	{
		internal static bool Validate(ulong seed, string licenseKey, xjirdg context)
		{
			seed %= (ulong)xjirwm.pdciqk(1083);
			// The decimal cast compares the ulong seed with the threshold without narrowing it.
			if ((decimal)seed < xjirwm.pdciqk(119))
			{
				if (seed % (ulong)xjirwm.pdciqk(1084) < (ulong)xjirwm.pdciqk(1085))
				{
					seed ^= (ulong)xjirwm.pdciqk(1086);
				}
				string text = (seed % (ulong)xjirwm.pdciqk(1087)).ToString(xjirwl.pdciqh(45665));
				if ((from c in (text + xjirwl.pdciqh(45669)).ToArray()
					select c).Count() < xjirwm.pdciqk(7))
				{
					return xjirwm.pdciqk(0) != 0;
				}
			}
			return LicenseValidationStep9.Validate(seed, licenseKey, context);
		}
	}
}
