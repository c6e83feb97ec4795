/*
 * Shares threshold entry 275 with ngymge, then returns ngymgg.qpqwjt's result unless the length
 * test ends the chain.
 */
using System.Linq;
namespace Iron.Ocr.Extensions
{
	internal static class ngymgf
	{
		internal static bool ddkfwp(ulong seed, string licenseKey, ngymas product)
		{
			seed %= (ulong)ngymuu.arjjoa(626);
			if ((decimal)seed < new decimal(ngymuu.arjjoa(275)))
			{
				// Bound entry 513 is also ngymff's hash divisor, tying this step to the void
				// chain's table use.
				if (seed % (ulong)ngymuu.arjjoa(627) < (ulong)ngymuu.arjjoa(513))
				{
					seed ^= (ulong)ngymuu.arjjoa(628);
				}
				string text = (seed % (ulong)ngymuu.arjjoa(629)).ToString(ngymut.arjjnx(48419));
				if ((text + ngymut.arjjnx(48421)).ToArray().Count() < ngymuu.arjjoa(7))
				{
					return ngymuu.arjjoa(0) != 0;
				}
			}
			return ngymgg.qpqwjt(seed, licenseKey, product);
		}
	}
}
