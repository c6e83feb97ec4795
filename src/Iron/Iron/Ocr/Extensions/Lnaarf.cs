/*
 * A bool chain stage that trims the seed by modulo and forwards it to lnaarg.ebvkhj unless the
 * length test returns first.
 */
using System.Linq;

namespace Iron.Ocr.Extensions;

internal static class lnaarf
{
	internal static bool pxkcvc(ulong seed, string licenseKey, lnaalw product)
	{
		seed %= (ulong)lnabdo.iciglu(631);
		if ((decimal)seed < new decimal(lnabdo.iciglu(632)))
		{
			if (seed % (ulong)lnabdo.iciglu(633) < (ulong)lnabdo.iciglu(134))
			{
				seed ^= (ulong)lnabdo.iciglu(634);
			}
			string text = (seed % (ulong)lnabdo.iciglu(635)).ToString(lnabdn.iciglr(46663));
			// When the count is below lnabdo.iciglu(6), the chain ends here and the later stages
			// never see the key.
			if ((text + lnabdn.iciglr(46665)).ToArray().Count() < lnabdo.iciglu(6))
			{
				return lnabdo.iciglu(0) != 0;
			}
		}
		return lnaarg.ebvkhj(seed, licenseKey, product);
	}
}
