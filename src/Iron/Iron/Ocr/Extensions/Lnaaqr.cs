/*
 * One stage of the bool chain: it reduces the seed and either returns lnabdo.iciglu(0) != 0 early
 * or lets lnaaqs.hmtmsu decide.
 */
using System.Linq;

namespace Iron.Ocr.Extensions;

internal static class lnaaqr
{
	internal static bool tkouar(ulong seed, string licenseKey, lnaalw product)
	{
		seed %= (ulong)lnabdo.iciglu(568);
		// Both sides are cast to decimal because C# has no comparison operator between ulong and
		// int.
		if ((decimal)seed < new decimal(lnabdo.iciglu(45)))
		{
			if (seed % (ulong)lnabdo.iciglu(569) < (ulong)lnabdo.iciglu(570))
			{
				seed ^= (ulong)lnabdo.iciglu(571);
			}
			string text = (seed % (ulong)lnabdo.iciglu(572)).ToString(lnabdn.iciglr(46296));
			if ((text + lnabdn.iciglr(46298)).ToArray().Count() < lnabdo.iciglu(6))
			{
				return lnabdo.iciglu(0) != 0;
			}
		}
		return lnaaqs.hmtmsu(seed, licenseKey, product);
	}
}
