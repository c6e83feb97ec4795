/*
 * Reduces the seed and returns ngymft.qvmyvo's result unless the formatted remainder with its
 * suffix has fewer than ngymuu.arjjoa(7) chars.
 */
using System.Linq;
namespace Iron.Ocr.Extensions
{
	internal static class ngymfs
	{
		internal static bool hlxfab(ulong seed, string licenseKey, ngymas product)
		{
			seed %= (ulong)ngymuu.arjjoa(564);
			// Threshold entry 565 is shared with ngymfw, so one table edit changes both gates.
			if ((decimal)seed < new decimal(ngymuu.arjjoa(565)))
			{
				if (seed % (ulong)ngymuu.arjjoa(30) < (ulong)ngymuu.arjjoa(78))
				{
					seed ^= (ulong)ngymuu.arjjoa(566);
				}
				string text = (seed % (ulong)ngymuu.arjjoa(567)).ToString(ngymut.arjjnx(48382));
				if ((text + ngymut.arjjnx(48352)).ToArray().Count() < ngymuu.arjjoa(7))
				{
					return ngymuu.arjjoa(0) != 0;
				}
			}
			return ngymft.qvmyvo(seed, licenseKey, product);
		}
	}
}
