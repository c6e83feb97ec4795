/*
 * A bool chain stage that reduces the seed and passes it to lnaark.ikmfgq unless the length check
 * returns first.
 */
using System.Linq;

namespace Iron.Ocr.Extensions;

internal static class lnaarj
{
	internal static bool ukghhx(ulong seed, string licenseKey, lnaalw product)
	{
		seed %= (ulong)lnabdo.iciglu(649);
		// This stage uses the same limit, lnabdo.iciglu(308), as lnaari, but a different modulus.
		if ((decimal)seed < new decimal(lnabdo.iciglu(308)))
		{
			if (seed % (ulong)lnabdo.iciglu(650) < (ulong)lnabdo.iciglu(543))
			{
				seed ^= (ulong)lnabdo.iciglu(651);
			}
			string text = (seed % (ulong)lnabdo.iciglu(652)).ToString(lnabdn.iciglr(46619));
			if ((text + lnabdn.iciglr(46621)).ToArray().Count() < lnabdo.iciglu(6))
			{
				return lnabdo.iciglu(0) != 0;
			}
		}
		return lnaark.ikmfgq(seed, licenseKey, product);
	}
}
