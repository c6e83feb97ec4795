/*
 * A chain stage that trims and may XOR the seed, then calls lnaari.lqvkwi unless the formatted
 * length test stops it.
 */
using System.Linq;

namespace Iron.Ocr.Extensions;

internal static class lnaarh
{
	internal static bool crtike(ulong seed, string licenseKey, lnaalw product)
	{
		seed %= (ulong)lnabdo.iciglu(640);
		// The bound here and the modulus before it both come from table lookups, not literals.
		if ((decimal)seed < new decimal(lnabdo.iciglu(641)))
		{
			if (seed % (ulong)lnabdo.iciglu(642) < (ulong)lnabdo.iciglu(643))
			{
				seed ^= (ulong)lnabdo.iciglu(644);
			}
			string text = (seed % (ulong)lnabdo.iciglu(645)).ToString(lnabdn.iciglr(46705));
			if ((text + lnabdn.iciglr(46707)).ToArray().Count() < lnabdo.iciglu(6))
			{
				return lnabdo.iciglu(0) != 0;
			}
		}
		return lnaari.lqvkwi(seed, licenseKey, product);
	}
}
