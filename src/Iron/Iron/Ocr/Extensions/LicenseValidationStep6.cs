/*
 * Reduces the seed once more and either returns early or hands the updated seed, with the key and
 * context untouched, to LicenseValidationStep7.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
	internal static class LicenseValidationStep6
	{
		internal static bool Validate(ulong seed, string licenseKey, xjirdg context)
		{
			seed %= (ulong)xjirwm.pdciqk(1076);
			if ((decimal)seed < xjirwm.pdciqk(939))
			{
				// The XOR runs only for seeds whose remainder falls below the second bound, so the
				// seed passed onward may differ from the reduced value.
				if (seed % (ulong)xjirwm.pdciqk(559) < (ulong)xjirwm.pdciqk(1053))
				{
					seed ^= (ulong)xjirwm.pdciqk(1077);
				}
				string text = (seed % (ulong)xjirwm.pdciqk(1078)).ToString(xjirwl.pdciqh(45735));
				if ((from c in (text + xjirwl.pdciqh(45739)).ToArray()
					select c).Count() < xjirwm.pdciqk(7))
				{
					return xjirwm.pdciqk(0) != 0;
				}
			}
			return LicenseValidationStep7.Validate(seed, licenseKey, context);
		}
	}
}
