/*
 * Reduces the seed and either returns lnabdo.iciglu(0) != 0 or hands seed, key and product to
 * lnaarh.crtike.
 */
using System.Linq;

namespace Iron.Ocr.Extensions;

internal static class lnaarg
{
	internal static bool ebvkhj(ulong seed, string licenseKey, lnaalw product)
	{
		seed %= (ulong)lnabdo.iciglu(636);
		if ((decimal)seed < new decimal(lnabdo.iciglu(53)))
		{
			if (seed % (ulong)lnabdo.iciglu(637) < (ulong)lnabdo.iciglu(123))
			{
				// This XOR happens only when the seed modulo lnabdo.iciglu(637) is below
				// lnabdo.iciglu(123).
				seed ^= (ulong)lnabdo.iciglu(638);
			}
			string text = (seed % (ulong)lnabdo.iciglu(639)).ToString(lnabdn.iciglr(46684));
			if ((text + lnabdn.iciglr(46686)).ToArray().Count() < lnabdo.iciglu(6))
			{
				return lnabdo.iciglu(0) != 0;
			}
		}
		return lnaarh.crtike(seed, licenseKey, product);
	}
}
