/*
 * Last reducing step before ngymfl.xyefhd; when entered from ngymfe.weacac, control gets here only
 * if each earlier step skipped its early return.
 */
using System;
using System.Linq;
namespace Iron.Ocr.Extensions
{
	internal static class ngymfk
	{
		internal static void rtgyfy(ulong seed, string licenseKey, ngymas product)
		{
			seed %= (ulong)ngymuu.arjjoa(532);
			if (seed < (ulong)ngymuu.arjjoa(533))
			{
				if (seed % (ulong)ngymuu.arjjoa(534) < (ulong)ngymuu.arjjoa(40))
				{
					seed ^= (ulong)ngymuu.arjjoa(535);
				}
				int hashCode = (seed % (ulong)ngymuu.arjjoa(536)).ToString(ngymut.arjjnx(41819)).GetHashCode();
				// Threshold ngymuu.arjjoa(7) is shared by every length test in these methods, so
				// changing that entry alters all of them at once.
				if ((hashCode.ToString() + ngymut.arjjnx(41793)).ToArray().Count() < ngymuu.arjjoa(7))
				{
					return;
				}
			}
			ngymfl.xyefhd(seed, licenseKey, product);
		}
	}
}
