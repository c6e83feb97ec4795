/*
 * Reduces the seed and forwards it to lnaaqx.tpyrej; the early exit returns lnabdo.iciglu(0) != 0
 * and skips every later stage.
 */
using System.Linq;

namespace Iron.Ocr.Extensions;

internal static class lnaaqw
{
	internal static bool bmgwvh(ulong seed, string licenseKey, lnaalw product)
	{
		seed %= (ulong)lnabdo.iciglu(590);
		// Only seeds below lnabdo.iciglu(49) are checked further; larger ones go straight on.
		if ((decimal)seed < new decimal(lnabdo.iciglu(49)))
		{
			if (seed % (ulong)lnabdo.iciglu(56) < (ulong)lnabdo.iciglu(124))
			{
				seed ^= (ulong)lnabdo.iciglu(591);
			}
			string text = (seed % (ulong)lnabdo.iciglu(592)).ToString(lnabdn.iciglr(46960));
			if ((text + lnabdn.iciglr(46966)).ToArray().Count() < lnabdo.iciglu(6))
			{
				return lnabdo.iciglu(0) != 0;
			}
		}
		return lnaaqx.tpyrej(seed, licenseKey, product);
	}
}
