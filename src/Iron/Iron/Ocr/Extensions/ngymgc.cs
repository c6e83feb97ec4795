/*
 * Boolean step ahead of ngymgd.xpgsjx, following the reduce, optional XOR, format and length-test
 * order.
 */
using System.Linq;
namespace Iron.Ocr.Extensions
{
	internal static class ngymgc
	{
		internal static bool rurmqd(ulong seed, string licenseKey, ngymas product)
		{
			seed %= (ulong)ngymuu.arjjoa(612);
			if ((decimal)seed < new decimal(ngymuu.arjjoa(613)))
			{
				// Bound entry 77 sits beside divisor 614, which ngymgi reuses as its remainder
				// bound, so one table change shifts both.
				if (seed % (ulong)ngymuu.arjjoa(614) < (ulong)ngymuu.arjjoa(77))
				{
					seed ^= (ulong)ngymuu.arjjoa(615);
				}
				string text = (seed % (ulong)ngymuu.arjjoa(616)).ToString(ngymut.arjjnx(48630));
				if ((text + ngymut.arjjnx(48632)).ToArray().Count() < ngymuu.arjjoa(7))
				{
					return ngymuu.arjjoa(0) != 0;
				}
			}
			return ngymgd.xpgsjx(seed, licenseKey, product);
		}
	}
}
