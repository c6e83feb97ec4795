/*
 * Reduces the seed and defers to ngymge.emeien when the threshold is not met or the length test
 * passes.
 */
using System.Linq;
namespace Iron.Ocr.Extensions
{
	internal static class ngymgd
	{
		internal static bool xpgsjx(ulong seed, string licenseKey, ngymas product)
		{
			seed %= (ulong)ngymuu.arjjoa(617);
			if ((decimal)seed < new decimal(ngymuu.arjjoa(618)))
			{
				if (seed % (ulong)ngymuu.arjjoa(619) < (ulong)ngymuu.arjjoa(620))
				{
					seed ^= (ulong)ngymuu.arjjoa(621);
				}
				// A format from ngymut.arjjnx that the runtime rejects throws FormatException,
				// reported as LicensingException when called through ngymfm.pbjrek.
				string text = (seed % (ulong)ngymuu.arjjoa(622)).ToString(ngymut.arjjnx(48401));
				if ((text + ngymut.arjjnx(48403)).ToArray().Count() < ngymuu.arjjoa(7))
				{
					return ngymuu.arjjoa(0) != 0;
				}
			}
			return ngymge.emeien(seed, licenseKey, product);
		}
	}
}
