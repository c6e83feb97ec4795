/*
 * Runs the first stage of a void check chain: it reduces the seed, may return early, and otherwise
 * passes seed, key and product to lnaaqp.rajmyi.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions;

internal static class lnaaqo
{
	internal static void gpvuyb(ulong seed, string licenseKey, lnaalw product)
	{
		seed %= (ulong)lnabdo.iciglu(562);
		if (seed < (ulong)lnabdo.iciglu(563))
		{
			if (seed % (ulong)lnabdo.iciglu(564) < (ulong)lnabdo.iciglu(34))
			{
				seed ^= (ulong)lnabdo.iciglu(565);
			}
			int hash = (seed % (ulong)lnabdo.iciglu(566)).ToString(lnabdn.iciglr(46135)).GetHashCode();
			// The chain stops here when the hash text plus a looked-up suffix has fewer characters
			// than lnabdo.iciglu(6).
			if ((hash + lnabdn.iciglr(46137)).ToArray().Count() < lnabdo.iciglu(6))
			{
				return;
			}
		}
		lnaaqp.rajmyi(seed, licenseKey, product);
	}
}
