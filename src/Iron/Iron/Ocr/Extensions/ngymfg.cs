/*
 * One void link of the seed chain; unless the length test stops it, the transformed seed goes on
 * to ngymfh.eqvffm.
 */
using System;
using System.Linq;
namespace Iron.Ocr.Extensions
{
	internal static class ngymfg
	{
		internal static void exddrj(ulong seed, string licenseKey, ngymas product)
		{
			seed %= (ulong)ngymuu.arjjoa(514);
			if (seed < (ulong)ngymuu.arjjoa(515))
			{
				if (seed % (ulong)ngymuu.arjjoa(516) < (ulong)ngymuu.arjjoa(8))
				{
					// XOR happens only when the remainder test passes; the resulting seed is both
					// hashed below and forwarded.
					seed ^= (ulong)ngymuu.arjjoa(517);
				}
				int hashCode = (seed % (ulong)ngymuu.arjjoa(518)).ToString(ngymut.arjjnx(41735)).GetHashCode();
				if ((hashCode.ToString() + ngymut.arjjnx(41737)).ToArray().Count() < ngymuu.arjjoa(7))
				{
					return;
				}
			}
			ngymfh.eqvffm(seed, licenseKey, product);
		}
	}
}
