/*
 * A message chain stage that reduces and may XOR the seed, then either fills message and returns
 * early or defers to lnaars.slrwdl.
 */
using System.Linq;

namespace Iron.Ocr.Extensions;

internal static class lnaarr
{
	internal static bool vqcuuy(ulong seed, string licenseKey, lnaalw product, out string message)
	{
		seed %= (ulong)lnabdo.iciglu(675);
		if (seed < (ulong)lnabdo.iciglu(676))
		{
			if (seed % (ulong)lnabdo.iciglu(628) < (ulong)lnabdo.iciglu(14))
			{
				seed ^= (ulong)lnabdo.iciglu(677);
			}
			int hash = (seed % (ulong)lnabdo.iciglu(556)).ToString(lnabdn.iciglr(47434)).GetHashCode();
			if ((hash + lnabdn.iciglr(47440)).ToArray().Count() < lnabdo.iciglu(6))
			{
				// The message built here holds the seed value after reduction and any XOR, as
				// formatted by the looked-up pattern.
				message = string.Format(lnabdn.iciglr(47447), (object)seed);
				message.Substring(lnabdo.iciglu(0), message.Length - lnabdo.iciglu(1));
				return lnabdo.iciglu(0) != 0;
			}
		}
		return lnaars.slrwdl(seed, licenseKey, product, out message);
	}
}
