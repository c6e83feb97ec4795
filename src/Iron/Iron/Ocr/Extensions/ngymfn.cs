/*
 * First boolean step: reduces the seed, may return ngymuu.arjjoa(0) != 0 early, and otherwise
 * returns ngymfo.cpckwo's result for the updated seed.
 */
using System.Linq;
namespace Iron.Ocr.Extensions
{
	internal static class ngymfn
	{
		internal static bool ltbbdb(ulong seed, string licenseKey, ngymas product)
		{
			seed %= (ulong)ngymuu.arjjoa(538);
			// Widening to decimal keeps this comparison exact for every ulong value.
			if ((decimal)seed < new decimal(ngymuu.arjjoa(539)))
			{
				if (seed % (ulong)ngymuu.arjjoa(540) < (ulong)ngymuu.arjjoa(541))
				{
					seed ^= (ulong)ngymuu.arjjoa(542);
				}
				string text = (seed % (ulong)ngymuu.arjjoa(543)).ToString(ngymut.arjjnx(41854));
				if ((text + ngymut.arjjnx(41828)).ToArray().Count() < ngymuu.arjjoa(7))
				{
					return ngymuu.arjjoa(0) != 0;
				}
			}
			return ngymfo.cpckwo(seed, licenseKey, product);
		}
	}
}
