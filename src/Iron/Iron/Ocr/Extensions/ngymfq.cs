/*
 * Boolean step forwarding to ngymfr.yfmkgw; only seed is altered, while licenseKey and product
 * travel on unchanged.
 */
using System.Linq;
namespace Iron.Ocr.Extensions
{
	internal static class ngymfq
	{
		internal static bool bsrecf(ulong seed, string licenseKey, ngymas product)
		{
			seed %= (ulong)ngymuu.arjjoa(554);
			if ((decimal)seed < new decimal(ngymuu.arjjoa(555)))
			{
				if (seed % (ulong)ngymuu.arjjoa(412) < (ulong)ngymuu.arjjoa(556))
				{
					seed ^= (ulong)ngymuu.arjjoa(557);
				}
				// The ngymut.arjjnx string acts as a numeric format for the ulong remainder; a
				// format the runtime rejects throws FormatException.
				string text = (seed % (ulong)ngymuu.arjjoa(558)).ToString(ngymut.arjjnx(48303));
				if ((text + ngymut.arjjnx(48337)).ToArray().Count() < ngymuu.arjjoa(7))
				{
					return ngymuu.arjjoa(0) != 0;
				}
			}
			return ngymfr.yfmkgw(seed, licenseKey, product);
		}
	}
}
