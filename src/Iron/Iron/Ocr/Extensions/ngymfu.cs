/*
 * Transforms seed and defers to ngymfv.njgxvd; a true early result is possible only if
 * ngymuu.arjjoa(0) is nonzero.
 */
using System.Linq;
namespace Iron.Ocr.Extensions
{
	internal static class ngymfu
	{
		internal static bool rmqqst(ulong seed, string licenseKey, ngymas product)
		{
			// A zero divisor throws DivideByZeroException, which, when reached from ngymfm.pbjrek,
			// becomes a LicensingException.
			seed %= (ulong)ngymuu.arjjoa(573);
			if ((decimal)seed < new decimal(ngymuu.arjjoa(574)))
			{
				if (seed % (ulong)ngymuu.arjjoa(575) < (ulong)ngymuu.arjjoa(576))
				{
					seed ^= (ulong)ngymuu.arjjoa(577);
				}
				string text = (seed % (ulong)ngymuu.arjjoa(578)).ToString(ngymut.arjjnx(48176));
				if ((text + ngymut.arjjnx(48178)).ToArray().Count() < ngymuu.arjjoa(7))
				{
					return ngymuu.arjjoa(0) != 0;
				}
			}
			return ngymfv.njgxvd(seed, licenseKey, product);
		}
	}
}
