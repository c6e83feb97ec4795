/*
 * The last forwarding stage of the bool chain, which hands the reduced seed to lnaaro.ogbdcx
 * unless the length test stops first.
 */
using System.Linq;

namespace Iron.Ocr.Extensions;

internal static class lnaarn
{
	internal static bool nvoslr(ulong seed, string licenseKey, lnaalw product)
	{
		seed %= (ulong)lnabdo.iciglu(666);
		if ((decimal)seed < new decimal(lnabdo.iciglu(76)))
		{
			if (seed % (ulong)lnabdo.iciglu(667) < (ulong)lnabdo.iciglu(93))
			{
				seed ^= (ulong)lnabdo.iciglu(668);
			}
			string text = (seed % (ulong)lnabdo.iciglu(669)).ToString(lnabdn.iciglr(46831));
			// Reaching lnaaro means every earlier length test let the call through.
			if ((text + lnabdn.iciglr(46833)).ToArray().Count() < lnabdo.iciglu(6))
			{
				return lnabdo.iciglu(0) != 0;
			}
		}
		return lnaaro.ogbdcx(seed, licenseKey, product);
	}
}
