/*
 * Reduces the seed modulo a table value; it either writes a seed-based message and returns
 * lnabdo.iciglu(0) != 0 or forwards to lnaart.qtebdr.
 */
using System.Linq;

namespace Iron.Ocr.Extensions;

internal static class lnaars
{
	internal static bool slrwdl(ulong seed, string licenseKey, lnaalw product, out string message)
	{
		seed %= (ulong)lnabdo.iciglu(678);
		if (seed < (ulong)lnabdo.iciglu(679))
		{
			if (seed % (ulong)lnabdo.iciglu(23) < (ulong)lnabdo.iciglu(35))
			{
				seed ^= (ulong)lnabdo.iciglu(680);
			}
			// Hashing the formatted remainder means the exit depends on how many digits and sign
			// characters that hash has.
			int hash = (seed % (ulong)lnabdo.iciglu(681)).ToString(lnabdn.iciglr(47467)).GetHashCode();
			if ((hash + lnabdn.iciglr(47473)).ToArray().Count() < lnabdo.iciglu(6))
			{
				message = string.Format(lnabdn.iciglr(47481), (object)seed);
				message.Substring(lnabdo.iciglu(0), message.Length - lnabdo.iciglu(1));
				return lnabdo.iciglu(0) != 0;
			}
		}
		return lnaart.qtebdr(seed, licenseKey, product, out message);
	}
}
