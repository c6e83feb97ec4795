/*
 * Boolean step before ngymgi.qxglop, gating on entry 609, which ngymgb uses as a divisor.
 */
using System.Linq;
namespace Iron.Ocr.Extensions
{
	internal static class ngymgh
	{
		internal static bool lqhfho(ulong seed, string licenseKey, ngymas product)
		{
			seed %= (ulong)ngymuu.arjjoa(634);
			if ((decimal)seed < new decimal(ngymuu.arjjoa(609)))
			{
				if (seed % (ulong)ngymuu.arjjoa(635) < (ulong)ngymuu.arjjoa(636))
				{
					seed ^= (ulong)ngymuu.arjjoa(637);
				}
				string text = (seed % (ulong)ngymuu.arjjoa(638)).ToString(ngymut.arjjnx(48501));
				// The early result below is the same constant expression used by every boolean
				// step.
				if ((text + ngymut.arjjnx(48503)).ToArray().Count() < ngymuu.arjjoa(7))
				{
					return ngymuu.arjjoa(0) != 0;
				}
			}
			return ngymgi.qxglop(seed, licenseKey, product);
		}
	}
}
