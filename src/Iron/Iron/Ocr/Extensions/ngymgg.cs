/*
 * Reduces seed by entry 630, may XOR it with entry 632, and returns ngymgh.lqhfho's verdict if not
 * stopped early.
 */
using System.Linq;
namespace Iron.Ocr.Extensions
{
	internal static class ngymgg
	{
		internal static bool qpqwjt(ulong seed, string licenseKey, ngymas product)
		{
			seed %= (ulong)ngymuu.arjjoa(630);
			// Threshold entry 27 gates both the XOR and the length test; seeds at or above it go
			// straight to ngymgh.
			if ((decimal)seed < new decimal(ngymuu.arjjoa(27)))
			{
				if (seed % (ulong)ngymuu.arjjoa(631) < (ulong)ngymuu.arjjoa(64))
				{
					seed ^= (ulong)ngymuu.arjjoa(632);
				}
				string text = (seed % (ulong)ngymuu.arjjoa(633)).ToString(ngymut.arjjnx(48474));
				if ((text + ngymut.arjjnx(48476)).ToArray().Count() < ngymuu.arjjoa(7))
				{
					return ngymuu.arjjoa(0) != 0;
				}
			}
			return ngymgh.lqhfho(seed, licenseKey, product);
		}
	}
}
