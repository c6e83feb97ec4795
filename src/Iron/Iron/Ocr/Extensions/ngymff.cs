/*
 * Works like its caller, with different table entries: reduce seed, maybe XOR it, test a hash
 * length, then call ngymfg.exddrj.
 */
using System;
using System.Linq;
namespace Iron.Ocr.Extensions
{
	internal static class ngymff
	{
		internal static void mfbcim(ulong seed, string licenseKey, ngymas product)
		{
			seed %= (ulong)ngymuu.arjjoa(509);
			if (seed < (ulong)ngymuu.arjjoa(510))
			{
				if (seed % (ulong)ngymuu.arjjoa(511) < (ulong)ngymuu.arjjoa(40))
				{
					seed ^= (ulong)ngymuu.arjjoa(512);
				}
				int hashCode = (seed % (ulong)ngymuu.arjjoa(513)).ToString(ngymut.arjjnx(41752)).GetHashCode();
				// Returning here skips every later step of this chain for the current call,
				// including ngymfl's flag update.
				if ((hashCode.ToString() + ngymut.arjjnx(41754)).ToArray().Count() < ngymuu.arjjoa(7))
				{
					return;
				}
			}
			ngymfg.exddrj(seed, licenseKey, product);
		}
	}
}
