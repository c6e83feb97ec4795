/*
 * Takes the seed from Step2, reduces it further and either returns early or calls
 * LicenseValidationStep4 with the updated seed and the same key and context.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
	internal static class LicenseValidationStep3
	{
		internal static bool Validate(ulong seed, string licenseKey, xjirdg context)
		{
			seed %= (ulong)xjirwm.pdciqk(1063);
			if ((decimal)seed < xjirwm.pdciqk(63))
			{
				if (seed % (ulong)xjirwm.pdciqk(1064) < (ulong)xjirwm.pdciqk(55))
				{
					seed ^= (ulong)xjirwm.pdciqk(1065);
				}
				string text = (seed % (ulong)xjirwm.pdciqk(1066)).ToString(xjirwl.pdciqh(48400));
				// Because the projection returns each character unchanged, this compares the
				// formatted number plus suffix by length alone.
				if ((from c in (text + xjirwl.pdciqh(48409)).ToArray()
					select c).Count() < xjirwm.pdciqk(7))
				{
					return xjirwm.pdciqk(0) != 0;
				}
			}
			return LicenseValidationStep4.Validate(seed, licenseKey, context);
		}
	}
}
