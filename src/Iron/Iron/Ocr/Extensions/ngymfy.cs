/*
 * Boolean step before ngymfz.bynokr; its early exit returns the fixed ngymuu.arjjoa(0) != 0 result
 * instead of calling on.
 */
using System.Linq;
namespace Iron.Ocr.Extensions
{
	internal static class ngymfy
	{
		internal static bool oudfog(ulong seed, string licenseKey, ngymas product)
		{
			seed %= (ulong)ngymuu.arjjoa(592);
			if ((decimal)seed < new decimal(ngymuu.arjjoa(593)))
			{
				// Bound entry 560 doubles as ngymfr's threshold, so editing that entry changes
				// both steps.
				if (seed % (ulong)ngymuu.arjjoa(594) < (ulong)ngymuu.arjjoa(560))
				{
					seed ^= (ulong)ngymuu.arjjoa(595);
				}
				string text = (seed % (ulong)ngymuu.arjjoa(596)).ToString(ngymut.arjjnx(48533));
				if ((text + ngymut.arjjnx(48535)).ToArray().Count() < ngymuu.arjjoa(7))
				{
					return ngymuu.arjjoa(0) != 0;
				}
			}
			return ngymfz.bynokr(seed, licenseKey, product);
		}
	}
}
