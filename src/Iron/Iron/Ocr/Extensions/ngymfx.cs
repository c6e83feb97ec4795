/*
 * Reduces seed with entries 588 to 591 and forwards to ngymfy.oudfog unless the formatted
 * remainder is too short.
 */
using System.Linq;
namespace Iron.Ocr.Extensions
{
	internal static class ngymfx
	{
		internal static bool dhqamp(ulong seed, string licenseKey, ngymas product)
		{
			seed %= (ulong)ngymuu.arjjoa(588);
			// If seed is not below the threshold, the XOR and length test are skipped and control
			// goes straight to the next step.
			if ((decimal)seed < new decimal(ngymuu.arjjoa(41)))
			{
				if (seed % (ulong)ngymuu.arjjoa(589) < (ulong)ngymuu.arjjoa(52))
				{
					seed ^= (ulong)ngymuu.arjjoa(590);
				}
				string text = (seed % (ulong)ngymuu.arjjoa(591)).ToString(ngymut.arjjnx(48250));
				if ((text + ngymut.arjjnx(48252)).ToArray().Count() < ngymuu.arjjoa(7))
				{
					return ngymuu.arjjoa(0) != 0;
				}
			}
			return ngymfy.oudfog(seed, licenseKey, product);
		}
	}
}
