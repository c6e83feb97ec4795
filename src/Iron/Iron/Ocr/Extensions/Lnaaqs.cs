/*
 * Reduces the seed with its own table values, then either returns lnabdo.iciglu(0) != 0 or passes
 * the possibly changed seed to lnaaqt.tohvvo.
 */
using System.Linq;

namespace Iron.Ocr.Extensions;

internal static class lnaaqs
{
	internal static bool hmtmsu(ulong seed, string licenseKey, lnaalw product)
	{
		seed %= (ulong)lnabdo.iciglu(573);
		if ((decimal)seed < new decimal(lnabdo.iciglu(574)))
		{
			if (seed % (ulong)lnabdo.iciglu(51) < (ulong)lnabdo.iciglu(575))
			{
				// The XOR applies only when the remainder test holds, and the changed seed is what
				// later stages receive.
				seed ^= (ulong)lnabdo.iciglu(576);
			}
			string text = (seed % (ulong)lnabdo.iciglu(577)).ToString(lnabdn.iciglr(46321));
			if ((text + lnabdn.iciglr(46323)).ToArray().Count() < lnabdo.iciglu(6))
			{
				return lnabdo.iciglu(0) != 0;
			}
		}
		return lnaaqt.tohvvo(seed, licenseKey, product);
	}
}
