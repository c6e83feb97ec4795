/*
 * Reduces the seed modulo a table value and forwards it to lnaarj.ukghhx, or stops with
 * lnabdo.iciglu(0) != 0.
 */
using System.Linq;

namespace Iron.Ocr.Extensions;

internal static class lnaari
{
	internal static bool lqvkwi(ulong seed, string licenseKey, lnaalw product)
	{
		seed %= (ulong)lnabdo.iciglu(646);
		if ((decimal)seed < new decimal(lnabdo.iciglu(308)))
		{
			// This stage shares lnabdo.iciglu(575) as its inner bound with the lnaaqs stage.
			if (seed % (ulong)lnabdo.iciglu(17) < (ulong)lnabdo.iciglu(575))
			{
				seed ^= (ulong)lnabdo.iciglu(647);
			}
			string text = (seed % (ulong)lnabdo.iciglu(648)).ToString(lnabdn.iciglr(46598));
			if ((text + lnabdn.iciglr(46600)).ToArray().Count() < lnabdo.iciglu(6))
			{
				return lnabdo.iciglu(0) != 0;
			}
		}
		return lnaarj.ukghhx(seed, licenseKey, product);
	}
}
