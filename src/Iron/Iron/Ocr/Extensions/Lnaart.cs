/*
 * A message chain stage that trims and may XOR the seed, then either returns early with a
 * formatted message or passes everything to lnaaru.pqktbv.
 */
using System.Linq;

namespace Iron.Ocr.Extensions;

internal static class lnaart
{
	internal static bool qtebdr(ulong seed, string licenseKey, lnaalw product, out string message)
	{
		seed %= (ulong)lnabdo.iciglu(682);
		if (seed < (ulong)lnabdo.iciglu(683))
		{
			if (seed % (ulong)lnabdo.iciglu(684) < (ulong)lnabdo.iciglu(8))
			{
				seed ^= (ulong)lnabdo.iciglu(685);
			}
			int hash = (seed % (ulong)lnabdo.iciglu(686)).ToString(lnabdn.iciglr(47374)).GetHashCode();
			if ((hash + lnabdn.iciglr(47376)).ToArray().Count() < lnabdo.iciglu(6))
			{
				// On this path the out message comes from this stage, not from any later one.
				message = string.Format(lnabdn.iciglr(47387), (object)seed);
				message.Substring(lnabdo.iciglu(0), message.Length - lnabdo.iciglu(1));
				return lnabdo.iciglu(0) != 0;
			}
		}
		return lnaaru.pqktbv(seed, licenseKey, product, out message);
	}
}
