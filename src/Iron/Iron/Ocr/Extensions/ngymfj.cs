/*
 * A void seed-chain step feeding ngymfk.rtgyfy; licenseKey and product pass through untouched
 * while only seed changes.
 */
using System;
using System.Linq;
namespace Iron.Ocr.Extensions
{
	internal static class ngymfj
	{
		internal static void tkqmdx(ulong seed, string licenseKey, ngymas product)
		{
			seed %= (ulong)ngymuu.arjjoa(528);
			if (seed < (ulong)ngymuu.arjjoa(529))
			{
				if (seed % (ulong)ngymuu.arjjoa(530) < (ulong)ngymuu.arjjoa(7))
				{
					seed ^= (ulong)ngymuu.arjjoa(531);
				}
				// The hashed remainder uses divisor ngymuu.arjjoa(455); only the length of its
				// hash string matters, never its value.
				int hashCode = (seed % (ulong)ngymuu.arjjoa(455)).ToString(ngymut.arjjnx(41772)).GetHashCode();
				if ((hashCode.ToString() + ngymut.arjjnx(41810)).ToArray().Count() < ngymuu.arjjoa(7))
				{
					return;
				}
			}
			ngymfk.rtgyfy(seed, licenseKey, product);
		}
	}
}
