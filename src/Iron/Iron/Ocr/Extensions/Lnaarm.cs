/*
 * Reduces the seed and either ends the chain early or passes seed, key and product to
 * lnaarn.nvoslr.
 */
using System.Linq;

namespace Iron.Ocr.Extensions;

internal static class lnaarm
{
	internal static bool xsjkay(ulong seed, string licenseKey, lnaalw product)
	{
		seed %= (ulong)lnabdo.iciglu(662);
		if ((decimal)seed < new decimal(lnabdo.iciglu(626)))
		{
			// The XOR happens only when the seed modulo lnabdo.iciglu(663) is below
			// lnabdo.iciglu(637).
			if (seed % (ulong)lnabdo.iciglu(663) < (ulong)lnabdo.iciglu(637))
			{
				seed ^= (ulong)lnabdo.iciglu(664);
			}
			string text = (seed % (ulong)lnabdo.iciglu(665)).ToString(lnabdn.iciglr(46810));
			if ((text + lnabdn.iciglr(46812)).ToArray().Count() < lnabdo.iciglu(6))
			{
				return lnabdo.iciglu(0) != 0;
			}
		}
		return lnaarn.nvoslr(seed, licenseKey, product);
	}
}
