/*
 * Continues the boolean chain to ngymfx.dhqamp after its own reduction and length test.
 */
using System.Linq;
namespace Iron.Ocr.Extensions
{
	internal static class ngymfw
	{
		internal static bool kggful(ulong seed, string licenseKey, ngymas product)
		{
			seed %= (ulong)ngymuu.arjjoa(584);
			// Same threshold entry 565 as ngymfs; remainder bound entry 16 is also used by
			// ngymfe.weacac.
			if ((decimal)seed < new decimal(ngymuu.arjjoa(565)))
			{
				if (seed % (ulong)ngymuu.arjjoa(585) < (ulong)ngymuu.arjjoa(16))
				{
					seed ^= (ulong)ngymuu.arjjoa(586);
				}
				string text = (seed % (ulong)ngymuu.arjjoa(587)).ToString(ngymut.arjjnx(48195));
				if ((text + ngymut.arjjnx(48197)).ToArray().Count() < ngymuu.arjjoa(7))
				{
					return ngymuu.arjjoa(0) != 0;
				}
			}
			return ngymfx.dhqamp(seed, licenseKey, product);
		}
	}
}
