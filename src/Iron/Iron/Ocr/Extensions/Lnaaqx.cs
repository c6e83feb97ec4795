/*
 * A bool chain stage that either ends with lnabdo.iciglu(0) != 0 or hands the reduced seed to
 * lnaaqy.rmdloc.
 */
using System.Linq;

namespace Iron.Ocr.Extensions;

internal static class lnaaqx
{
	internal static bool tpyrej(ulong seed, string licenseKey, lnaalw product)
	{
		seed %= (ulong)lnabdo.iciglu(593);
		if ((decimal)seed < new decimal(lnabdo.iciglu(101)))
		{
			if (seed % (ulong)lnabdo.iciglu(594) < (ulong)lnabdo.iciglu(55))
			{
				// Changing the seed here also changes the remainders that every later stage
				// computes from it.
				seed ^= (ulong)lnabdo.iciglu(595);
			}
			string text = (seed % (ulong)lnabdo.iciglu(596)).ToString(lnabdn.iciglr(46861));
			if ((text + lnabdn.iciglr(46867)).ToArray().Count() < lnabdo.iciglu(6))
			{
				return lnabdo.iciglu(0) != 0;
			}
		}
		return lnaaqy.rmdloc(seed, licenseKey, product);
	}
}
