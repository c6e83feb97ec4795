/*
 * Ends this run of boolean steps: reduces seed, may return the fixed result, and otherwise returns
 * ngymgj.sjmnrn's answer for the final seed.
 */
using System.Linq;
namespace Iron.Ocr.Extensions
{
	internal static class ngymgi
	{
		internal static bool qxglop(ulong seed, string licenseKey, ngymas product)
		{
			seed %= (ulong)ngymuu.arjjoa(639);
			if ((decimal)seed < new decimal(ngymuu.arjjoa(602)))
			{
				// Bound entry 614 doubles as ngymgc's divisor, and threshold 602 matches ngymga's.
				if (seed % (ulong)ngymuu.arjjoa(640) < (ulong)ngymuu.arjjoa(614))
				{
					seed ^= (ulong)ngymuu.arjjoa(641);
				}
				string text = (seed % (ulong)ngymuu.arjjoa(642)).ToString(ngymut.arjjnx(48492));
				if ((text + ngymut.arjjnx(48494)).ToArray().Count() < ngymuu.arjjoa(7))
				{
					return ngymuu.arjjoa(0) != 0;
				}
			}
			return ngymgj.sjmnrn(seed, licenseKey, product);
		}
	}
}
