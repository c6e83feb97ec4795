/*
 * A chain stage that takes the seed modulo a table value, may XOR it, and passes it to
 * lnaaqw.bmgwvh unless the length test fires.
 */
using System.Linq;

namespace Iron.Ocr.Extensions;

internal static class lnaaqv
{
	internal static bool tdxyjq(ulong seed, string licenseKey, lnaalw product)
	{
		seed %= (ulong)lnabdo.iciglu(586);
		if ((decimal)seed < new decimal(lnabdo.iciglu(43)))
		{
			if (seed % (ulong)lnabdo.iciglu(587) < (ulong)lnabdo.iciglu(503))
			{
				seed ^= (ulong)lnabdo.iciglu(588);
			}
			// The remainder is only formatted for the length test and never changes the seed
			// itself.
			string text = (seed % (ulong)lnabdo.iciglu(589)).ToString(lnabdn.iciglr(46936));
			if ((text + lnabdn.iciglr(46938)).ToArray().Count() < lnabdo.iciglu(6))
			{
				return lnabdo.iciglu(0) != 0;
			}
		}
		return lnaaqw.bmgwvh(seed, licenseKey, product);
	}
}
