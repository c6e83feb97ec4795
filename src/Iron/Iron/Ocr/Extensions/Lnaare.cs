/*
 * Reduces the seed, may XOR it, and then either ends the chain early or passes everything to
 * lnaarf.pxkcvc.
 */
using System.Linq;

namespace Iron.Ocr.Extensions;

internal static class lnaare
{
	internal static bool vvsxbt(ulong seed, string licenseKey, lnaalw product)
	{
		seed %= (ulong)lnabdo.iciglu(625);
		// Seeds below lnabdo.iciglu(626) get the remainder and length tests; the rest pass
		// straight on.
		if ((decimal)seed < new decimal(lnabdo.iciglu(626)))
		{
			if (seed % (ulong)lnabdo.iciglu(627) < (ulong)lnabdo.iciglu(628))
			{
				seed ^= (ulong)lnabdo.iciglu(629);
			}
			string text = (seed % (ulong)lnabdo.iciglu(630)).ToString(lnabdn.iciglr(47026));
			if ((text + lnabdn.iciglr(47028)).ToArray().Count() < lnabdo.iciglu(6))
			{
				return lnabdo.iciglu(0) != 0;
			}
		}
		return lnaarf.pxkcvc(seed, licenseKey, product);
	}
}
