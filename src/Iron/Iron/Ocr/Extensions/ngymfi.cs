/*
 * Reduces and possibly XORs the seed, then hands it to ngymfj.tkqmdx unless the hash of the
 * formatted remainder is too short.
 */
using System;
using System.Linq;
namespace Iron.Ocr.Extensions
{
	internal static class ngymfi
	{
		internal static void pxepsu(ulong seed, string licenseKey, ngymas product)
		{
			seed %= (ulong)ngymuu.arjjoa(524);
			if (seed < (ulong)ngymuu.arjjoa(525))
			{
				if (seed % (ulong)ngymuu.arjjoa(526) < (ulong)ngymuu.arjjoa(8))
				{
					seed ^= (ulong)ngymuu.arjjoa(527);
				}
				int hashCode = (seed % (ulong)ngymuu.arjjoa(82)).ToString(ngymut.arjjnx(41761)).GetHashCode();
				// Count() tallies the characters of the hash digits plus the ngymut.arjjnx suffix;
				// a negative hash adds one for its minus sign.
				if ((hashCode.ToString() + ngymut.arjjnx(41767)).ToArray().Count() < ngymuu.arjjoa(7))
				{
					return;
				}
			}
			ngymfj.tkqmdx(seed, licenseKey, product);
		}
	}
}
