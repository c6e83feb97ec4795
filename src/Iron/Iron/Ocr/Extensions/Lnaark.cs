/*
 * Trims the seed, may XOR it, and either stops the chain or calls lnaarl.awgcab with the key and
 * product unchanged.
 */
using System.Linq;

namespace Iron.Ocr.Extensions;

internal static class lnaark
{
	internal static bool ikmfgq(ulong seed, string licenseKey, lnaalw product)
	{
		seed %= (ulong)lnabdo.iciglu(653);
		if ((decimal)seed < new decimal(lnabdo.iciglu(65)))
		{
			if (seed % (ulong)lnabdo.iciglu(654) < (ulong)lnabdo.iciglu(110))
			{
				seed ^= (ulong)lnabdo.iciglu(655);
			}
			string text = (seed % (ulong)lnabdo.iciglu(656)).ToString(lnabdn.iciglr(46640));
			// The exit depends only on character count, so the format string and suffix set the
			// threshold together.
			if ((text + lnabdn.iciglr(46642)).ToArray().Count() < lnabdo.iciglu(6))
			{
				return lnabdo.iciglu(0) != 0;
			}
		}
		return lnaarl.awgcab(seed, licenseKey, product);
	}
}
