/*
 * Boolean link toward ngymgf.ddkfwp, reducing seed by entry 623 and gating on threshold entry 275.
 */
using System.Linq;
namespace Iron.Ocr.Extensions
{
	internal static class ngymge
	{
		internal static bool emeien(ulong seed, string licenseKey, ngymas product)
		{
			seed %= (ulong)ngymuu.arjjoa(623);
			if ((decimal)seed < new decimal(ngymuu.arjjoa(275)))
			{
				// Divisor entry 13 and bound entry 547 are both reused; 547 is also ngymfo's
				// bound.
				if (seed % (ulong)ngymuu.arjjoa(13) < (ulong)ngymuu.arjjoa(547))
				{
					seed ^= (ulong)ngymuu.arjjoa(624);
				}
				string text = (seed % (ulong)ngymuu.arjjoa(625)).ToString(ngymut.arjjnx(48392));
				if ((text + ngymut.arjjnx(48394)).ToArray().Count() < ngymuu.arjjoa(7))
				{
					return ngymuu.arjjoa(0) != 0;
				}
			}
			return ngymgf.ddkfwp(seed, licenseKey, product);
		}
	}
}
