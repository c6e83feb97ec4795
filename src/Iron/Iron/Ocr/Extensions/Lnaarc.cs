/*
 * Trims the seed by modulo and forwards it to lnaard.cbmtjo, or returns lnabdo.iciglu(0) != 0 when
 * the length test fires.
 */
using System.Linq;

namespace Iron.Ocr.Extensions;

internal static class lnaarc
{
	internal static bool qltnfg(ulong seed, string licenseKey, lnaalw product)
	{
		seed %= (ulong)lnabdo.iciglu(616);
		if ((decimal)seed < new decimal(lnabdo.iciglu(92)))
		{
			if (seed % (ulong)lnabdo.iciglu(617) < (ulong)lnabdo.iciglu(43))
			{
				seed ^= (ulong)lnabdo.iciglu(618);
			}
			string text = (seed % (ulong)lnabdo.iciglu(619)).ToString(lnabdn.iciglr(46977));
			// Appending the suffix before counting means the total length decides the exit, not
			// the remainder alone.
			if ((text + lnabdn.iciglr(46979)).ToArray().Count() < lnabdo.iciglu(6))
			{
				return lnabdo.iciglu(0) != 0;
			}
		}
		return lnaard.cbmtjo(seed, licenseKey, product);
	}
}
