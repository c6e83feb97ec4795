/*
 * Step between ngymfq and ngymfs.hlxfab: reduce, maybe XOR, then test the length of the formatted
 * remainder plus a suffix.
 */
using System.Linq;
namespace Iron.Ocr.Extensions
{
	internal static class ngymfr
	{
		internal static bool yfmkgw(ulong seed, string licenseKey, ngymas product)
		{
			seed %= (ulong)ngymuu.arjjoa(559);
			// Threshold entry 560 is also ngymfy's remainder bound, so changing that table entry
			// affects both steps.
			if ((decimal)seed < new decimal(ngymuu.arjjoa(560)))
			{
				if (seed % (ulong)ngymuu.arjjoa(561) < (ulong)ngymuu.arjjoa(473))
				{
					seed ^= (ulong)ngymuu.arjjoa(562);
				}
				string text = (seed % (ulong)ngymuu.arjjoa(563)).ToString(ngymut.arjjnx(48326));
				if ((text + ngymut.arjjnx(48328)).ToArray().Count() < ngymuu.arjjoa(7))
				{
					return ngymuu.arjjoa(0) != 0;
				}
			}
			return ngymfs.hlxfab(seed, licenseKey, product);
		}
	}
}
