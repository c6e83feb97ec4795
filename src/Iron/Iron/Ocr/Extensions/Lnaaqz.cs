/*
 * A chain stage that trims and may XOR the seed, then forwards it to lnaara.vpjgmg unless the
 * length check returns first.
 */
using System.Linq;

namespace Iron.Ocr.Extensions;

internal static class lnaaqz
{
	internal static bool wbvroi(ulong seed, string licenseKey, lnaalw product)
	{
		seed %= (ulong)lnabdo.iciglu(603);
		if ((decimal)seed < new decimal(lnabdo.iciglu(604)))
		{
			if (seed % (ulong)lnabdo.iciglu(605) < (ulong)lnabdo.iciglu(108))
			{
				seed ^= (ulong)lnabdo.iciglu(606);
			}
			string text = (seed % (ulong)lnabdo.iciglu(607)).ToString(lnabdn.iciglr(46911));
			// Counts characters in the formatted remainder joined to a looked-up suffix and
			// compares the count with lnabdo.iciglu(6).
			if ((text + lnabdn.iciglr(47045)).ToArray().Count() < lnabdo.iciglu(6))
			{
				return lnabdo.iciglu(0) != 0;
			}
		}
		return lnaara.vpjgmg(seed, licenseKey, product);
	}
}
