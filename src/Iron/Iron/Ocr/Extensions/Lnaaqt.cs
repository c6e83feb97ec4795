/*
 * A bool chain stage that trims the seed by modulo and forwards it to lnaaqu.ebdoun unless the
 * length test ends the chain.
 */
using System.Linq;

namespace Iron.Ocr.Extensions;

internal static class lnaaqt
{
	internal static bool tohvvo(ulong seed, string licenseKey, lnaalw product)
	{
		seed %= (ulong)lnabdo.iciglu(578);
		if ((decimal)seed < new decimal(lnabdo.iciglu(101)))
		{
			if (seed % (ulong)lnabdo.iciglu(44) < (ulong)lnabdo.iciglu(47))
			{
				seed ^= (ulong)lnabdo.iciglu(579);
			}
			string text = (seed % (ulong)lnabdo.iciglu(580)).ToString(lnabdn.iciglr(46218));
			// The character count of the formatted remainder plus a suffix picks the early exit.
			if ((text + lnabdn.iciglr(46224)).ToArray().Count() < lnabdo.iciglu(6))
			{
				return lnabdo.iciglu(0) != 0;
			}
		}
		return lnaaqu.ebdoun(seed, licenseKey, product);
	}
}
