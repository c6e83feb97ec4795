/*
 * A bool chain stage that reduces the seed, may XOR it, and passes it to lnaarc.qltnfg unless the
 * length test ends things.
 */
using System.Linq;

namespace Iron.Ocr.Extensions;

internal static class lnaarb
{
	internal static bool fotyxv(ulong seed, string licenseKey, lnaalw product)
	{
		seed %= (ulong)lnabdo.iciglu(612);
		if ((decimal)seed < new decimal(lnabdo.iciglu(36)))
		{
			if (seed % (ulong)lnabdo.iciglu(613) < (ulong)lnabdo.iciglu(88))
			{
				// The XOR applies only when the inner remainder is below lnabdo.iciglu(88).
				seed ^= (ulong)lnabdo.iciglu(614);
			}
			string text = (seed % (ulong)lnabdo.iciglu(615)).ToString(lnabdn.iciglr(47084));
			if ((text + lnabdn.iciglr(47086)).ToArray().Count() < lnabdo.iciglu(6))
			{
				return lnabdo.iciglu(0) != 0;
			}
		}
		return lnaarc.qltnfg(seed, licenseKey, product);
	}
}
