/*
 * Reduces the seed and either stops the chain with lnabdo.iciglu(0) != 0 or calls lnaarb.fotyxv
 * with the same key and product.
 */
using System.Linq;

namespace Iron.Ocr.Extensions;

internal static class lnaara
{
	internal static bool vpjgmg(ulong seed, string licenseKey, lnaalw product)
	{
		seed %= (ulong)lnabdo.iciglu(608);
		// Seeds at or above lnabdo.iciglu(49) skip the inner tests and go straight on.
		if ((decimal)seed < new decimal(lnabdo.iciglu(49)))
		{
			if (seed % (ulong)lnabdo.iciglu(609) < (ulong)lnabdo.iciglu(27))
			{
				seed ^= (ulong)lnabdo.iciglu(610);
			}
			string text = (seed % (ulong)lnabdo.iciglu(611)).ToString(lnabdn.iciglr(47063));
			if ((text + lnabdn.iciglr(47065)).ToArray().Count() < lnabdo.iciglu(6))
			{
				return lnabdo.iciglu(0) != 0;
			}
		}
		return lnaarb.fotyxv(seed, licenseKey, product);
	}
}
