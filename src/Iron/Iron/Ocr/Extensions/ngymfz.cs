/*
 * Reduces and tests the seed, then returns ngymga.rrdtbr's answer; licenseKey is never read here,
 * only forwarded.
 */
using System.Linq;
namespace Iron.Ocr.Extensions
{
	internal static class ngymfz
	{
		internal static bool bynokr(ulong seed, string licenseKey, ngymas product)
		{
			seed %= (ulong)ngymuu.arjjoa(597);
			if ((decimal)seed < new decimal(ngymuu.arjjoa(69)))
			{
				if (seed % (ulong)ngymuu.arjjoa(598) < (ulong)ngymuu.arjjoa(373))
				{
					seed ^= (ulong)ngymuu.arjjoa(599);
				}
				string text = (seed % (ulong)ngymuu.arjjoa(600)).ToString(ngymut.arjjnx(48525));
				// A char count of the formatted remainder plus the ngymut.arjjnx suffix below
				// ngymuu.arjjoa(7) ends the chain with the fixed result.
				if ((text + ngymut.arjjnx(48527)).ToArray().Count() < ngymuu.arjjoa(7))
				{
					return ngymuu.arjjoa(0) != 0;
				}
			}
			return ngymga.rrdtbr(seed, licenseKey, product);
		}
	}
}
