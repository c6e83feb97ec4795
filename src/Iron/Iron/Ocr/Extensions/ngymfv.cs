/*
 * Boolean step that reduces seed, may XOR it, and returns ngymfw.kggful's verdict when the length
 * test lets it through.
 */
using System.Linq;
namespace Iron.Ocr.Extensions
{
	internal static class ngymfv
	{
		internal static bool njgxvd(ulong seed, string licenseKey, ngymas product)
		{
			seed %= (ulong)ngymuu.arjjoa(579);
			if ((decimal)seed < new decimal(ngymuu.arjjoa(580)))
			{
				if (seed % (ulong)ngymuu.arjjoa(581) < (ulong)ngymuu.arjjoa(63))
				{
					seed ^= (ulong)ngymuu.arjjoa(582);
				}
				string text = (seed % (ulong)ngymuu.arjjoa(583)).ToString(ngymut.arjjnx(48171));
				if ((text + ngymut.arjjnx(48173)).ToArray().Count() < ngymuu.arjjoa(7))
				{
					return ngymuu.arjjoa(0) != 0;
				}
			}
			// The seed handed on is the reduced, possibly XORed value, so each step sees a
			// different seed from the entry point's.
			return ngymfw.kggful(seed, licenseKey, product);
		}
	}
}
