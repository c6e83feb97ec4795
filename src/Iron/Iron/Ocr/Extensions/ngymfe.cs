/*
 * Reduces the seed with ngymuu.arjjoa table values, may end the call early, and otherwise forwards
 * seed, licenseKey and product to ngymff.mfbcim.
 */
using System;
using System.Linq;
namespace Iron.Ocr.Extensions
{
	internal static class ngymfe
	{
		internal static void weacac(ulong seed, string licenseKey, ngymas product)
		{
			seed %= (ulong)ngymuu.arjjoa(505);
			if (seed < (ulong)ngymuu.arjjoa(506))
			{
				if (seed % (ulong)ngymuu.arjjoa(507) < (ulong)ngymuu.arjjoa(16))
				{
					seed ^= (ulong)ngymuu.arjjoa(508);
				}
				// String hash codes can differ between processes on .NET Core, so the digit count
				// of hashCode, and this branch, may vary between runs.
				int hashCode = (seed % (ulong)ngymuu.arjjoa(243)).ToString(ngymut.arjjnx(41958)).GetHashCode();
				if ((hashCode.ToString() + ngymut.arjjnx(41964)).ToArray().Count() < ngymuu.arjjoa(7))
				{
					return;
				}
			}
			ngymff.mfbcim(seed, licenseKey, product);
		}
	}
}
