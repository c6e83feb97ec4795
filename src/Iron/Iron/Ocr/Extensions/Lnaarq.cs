/*
 * First stage of the message chain: it reduces the seed, and on an early exit it sets message from
 * the seed and returns lnabdo.iciglu(0) != 0; otherwise lnaarr.vqcuuy continues.
 */
using System.Linq;

namespace Iron.Ocr.Extensions;

internal static class lnaarq
{
	internal static bool cgkyaz(ulong seed, string licenseKey, lnaalw product, out string message)
	{
		seed %= (ulong)lnabdo.iciglu(671);
		if (seed < (ulong)lnabdo.iciglu(672))
		{
			if (seed % (ulong)lnabdo.iciglu(541) < (ulong)lnabdo.iciglu(35))
			{
				seed ^= (ulong)lnabdo.iciglu(673);
			}
			// The int hash is turned into text when it is joined to the looked-up string, and its
			// character count decides the exit.
			int hash = (seed % (ulong)lnabdo.iciglu(674)).ToString(lnabdn.iciglr(46760)).GetHashCode();
			if ((hash + lnabdn.iciglr(46766)).ToArray().Count() < lnabdo.iciglu(6))
			{
				message = string.Format(lnabdn.iciglr(46773), (object)seed);
				message.Substring(lnabdo.iciglu(0), message.Length - lnabdo.iciglu(1));
				return lnabdo.iciglu(0) != 0;
			}
		}
		return lnaarr.vqcuuy(seed, licenseKey, product, out message);
	}
}
