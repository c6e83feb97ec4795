/*
 * A chain stage that reduces the seed and calls lnaare.vvsxbt, unless the formatted length test
 * returns lnabdo.iciglu(0) != 0 first.
 */
using System.Linq;

namespace Iron.Ocr.Extensions;

internal static class lnaard
{
	internal static bool cbmtjo(ulong seed, string licenseKey, lnaalw product)
	{
		seed %= (ulong)lnabdo.iciglu(620);
		// The limit for the inner tests is lnabdo.iciglu(621), which sets which seeds get checked
		// here.
		if ((decimal)seed < new decimal(lnabdo.iciglu(621)))
		{
			if (seed % (ulong)lnabdo.iciglu(622) < (ulong)lnabdo.iciglu(41))
			{
				seed ^= (ulong)lnabdo.iciglu(623);
			}
			string text = (seed % (ulong)lnabdo.iciglu(624)).ToString(lnabdn.iciglr(47001));
			if ((text + lnabdn.iciglr(47003)).ToArray().Count() < lnabdo.iciglu(6))
			{
				return lnabdo.iciglu(0) != 0;
			}
		}
		return lnaare.vvsxbt(seed, licenseKey, product);
	}
}
