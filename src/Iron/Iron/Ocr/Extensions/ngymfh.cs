/*
 * Transforms the incoming seed and passes it to ngymfi.pxepsu unless the hash-length test returns
 * early.
 */
using System;
using System.Linq;
namespace Iron.Ocr.Extensions
{
	internal static class ngymfh
	{
		internal static void eqvffm(ulong seed, string licenseKey, ngymas product)
		{
			// A zero divisor from ngymuu.arjjoa throws DivideByZeroException here, which this
			// method does not catch.
			seed %= (ulong)ngymuu.arjjoa(519);
			if (seed < (ulong)ngymuu.arjjoa(520))
			{
				if (seed % (ulong)ngymuu.arjjoa(521) < (ulong)ngymuu.arjjoa(39))
				{
					seed ^= (ulong)ngymuu.arjjoa(522);
				}
				int hashCode = (seed % (ulong)ngymuu.arjjoa(523)).ToString(ngymut.arjjnx(41778)).GetHashCode();
				if ((hashCode.ToString() + ngymut.arjjnx(41780)).ToArray().Count() < ngymuu.arjjoa(7))
				{
					return;
				}
			}
			ngymfi.pxepsu(seed, licenseKey, product);
		}
	}
}
