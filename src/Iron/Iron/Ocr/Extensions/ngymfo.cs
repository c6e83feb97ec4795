/*
 * Boolean chain step that either ends with the fixed early result or defers to ngymfp.kfvgmp with
 * its transformed seed.
 */
using System.Linq;
namespace Iron.Ocr.Extensions
{
	internal static class ngymfo
	{
		internal static bool cpckwo(ulong seed, string licenseKey, ngymas product)
		{
			seed %= (ulong)ngymuu.arjjoa(544);
			if ((decimal)seed < new decimal(ngymuu.arjjoa(545)))
			{
				if (seed % (ulong)ngymuu.arjjoa(546) < (ulong)ngymuu.arjjoa(547))
				{
					seed ^= (ulong)ngymuu.arjjoa(548);
				}
				string text = (seed % (ulong)ngymuu.arjjoa(549)).ToString(ngymut.arjjnx(48285));
				if ((text + ngymut.arjjnx(48287)).ToArray().Count() < ngymuu.arjjoa(7))
				{
					// The early result ignores seed, licenseKey and product; it is the same
					// expression at every boolean step.
					return ngymuu.arjjoa(0) != 0;
				}
			}
			return ngymfp.kfvgmp(seed, licenseKey, product);
		}
	}
}
