/*
 * Reduces the seed with its own table entries and returns ngymfq.bsrecf's answer unless the length
 * test ends the chain here.
 */
using System.Linq;
namespace Iron.Ocr.Extensions
{
	internal static class ngymfp
	{
		internal static bool kfvgmp(ulong seed, string licenseKey, ngymas product)
		{
			seed %= (ulong)ngymuu.arjjoa(550);
			if ((decimal)seed < new decimal(ngymuu.arjjoa(551)))
			{
				// The remainder test only decides whether to XOR; either way the seed flows on to
				// the format and length test below.
				if (seed % (ulong)ngymuu.arjjoa(153) < (ulong)ngymuu.arjjoa(108))
				{
					seed ^= (ulong)ngymuu.arjjoa(552);
				}
				string text = (seed % (ulong)ngymuu.arjjoa(553)).ToString(ngymut.arjjnx(48308));
				if ((text + ngymut.arjjnx(48310)).ToArray().Count() < ngymuu.arjjoa(7))
				{
					return ngymuu.arjjoa(0) != 0;
				}
			}
			return ngymfq.bsrecf(seed, licenseKey, product);
		}
	}
}
