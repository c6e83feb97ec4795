/*
 * A chain stage that reduces the seed and forwards it to lnaarm.xsjkay unless the formatted length
 * test returns lnabdo.iciglu(0) != 0.
 */
using System.Linq;

namespace Iron.Ocr.Extensions;

internal static class lnaarl
{
	internal static bool awgcab(ulong seed, string licenseKey, lnaalw product)
	{
		seed %= (ulong)lnabdo.iciglu(657);
		// The bound lnabdo.iciglu(633) also serves as a modulus in the lnaarf stage.
		if ((decimal)seed < new decimal(lnabdo.iciglu(633)))
		{
			if (seed % (ulong)lnabdo.iciglu(658) < (ulong)lnabdo.iciglu(659))
			{
				seed ^= (ulong)lnabdo.iciglu(660);
			}
			string text = (seed % (ulong)lnabdo.iciglu(661)).ToString(lnabdn.iciglr(46789));
			if ((text + lnabdn.iciglr(46791)).ToArray().Count() < lnabdo.iciglu(6))
			{
				return lnabdo.iciglu(0) != 0;
			}
		}
		return lnaarm.xsjkay(seed, licenseKey, product);
	}
}
