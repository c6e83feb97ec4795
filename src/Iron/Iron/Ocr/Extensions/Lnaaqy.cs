/*
 * Reduces the seed modulo a table value and passes it to lnaaqz.wbvroi unless the formatted length
 * check ends the chain.
 */
using System.Linq;

namespace Iron.Ocr.Extensions;

internal static class lnaaqy
{
	internal static bool rmdloc(ulong seed, string licenseKey, lnaalw product)
	{
		seed %= (ulong)lnabdo.iciglu(597);
		if ((decimal)seed < new decimal(lnabdo.iciglu(598)))
		{
			if (seed % (ulong)lnabdo.iciglu(599) < (ulong)lnabdo.iciglu(600))
			{
				seed ^= (ulong)lnabdo.iciglu(601);
			}
			string text = (seed % (ulong)lnabdo.iciglu(602)).ToString(lnabdn.iciglr(46886));
			if ((text + lnabdn.iciglr(46888)).ToArray().Count() < lnabdo.iciglu(6))
			{
				// This early result stands for the whole chain, because no later stage runs.
				return lnabdo.iciglu(0) != 0;
			}
		}
		return lnaaqz.wbvroi(seed, licenseKey, product);
	}
}
