/*
 * Reduces the seed and either stops with lnabdo.iciglu(0) != 0 or passes seed, key and product on
 * to lnaaqv.tdxyjq.
 */
using System.Linq;

namespace Iron.Ocr.Extensions;

internal static class lnaaqu
{
	internal static bool ebdoun(ulong seed, string licenseKey, lnaalw product)
	{
		// After this the seed stays below lnabdo.iciglu(581), whatever value the caller passed in.
		seed %= (ulong)lnabdo.iciglu(581);
		if ((decimal)seed < new decimal(lnabdo.iciglu(582)))
		{
			if (seed % (ulong)lnabdo.iciglu(442) < (ulong)lnabdo.iciglu(583))
			{
				seed ^= (ulong)lnabdo.iciglu(584);
			}
			string text = (seed % (ulong)lnabdo.iciglu(585)).ToString(lnabdn.iciglr(46247));
			if ((text + lnabdn.iciglr(46253)).ToArray().Count() < lnabdo.iciglu(6))
			{
				return lnabdo.iciglu(0) != 0;
			}
		}
		return lnaaqv.tdxyjq(seed, licenseKey, product);
	}
}
