/*
 * Transforms seed and returns ngymgc.rurmqd's result unless the formatted-remainder length test
 * stops here first.
 */
using System.Linq;
namespace Iron.Ocr.Extensions
{
	internal static class ngymgb
	{
		internal static bool suuamv(ulong seed, string licenseKey, ngymas product)
		{
			seed %= (ulong)ngymuu.arjjoa(607);
			if ((decimal)seed < new decimal(ngymuu.arjjoa(608)))
			{
				// Divisor entry 609 also serves as ngymgh's threshold, tying the two steps to one
				// table value.
				if (seed % (ulong)ngymuu.arjjoa(609) < (ulong)ngymuu.arjjoa(87))
				{
					seed ^= (ulong)ngymuu.arjjoa(610);
				}
				string text = (seed % (ulong)ngymuu.arjjoa(611)).ToString(ngymut.arjjnx(48607));
				if ((text + ngymut.arjjnx(48577)).ToArray().Count() < ngymuu.arjjoa(7))
				{
					return ngymuu.arjjoa(0) != 0;
				}
			}
			return ngymgc.rurmqd(seed, licenseKey, product);
		}
	}
}
