/*
 * Boolean link ahead of ngymfu.rmqqst, with the same reduce, XOR, format and length-test sequence
 * as the other links.
 */
using System.Linq;
namespace Iron.Ocr.Extensions
{
	internal static class ngymft
	{
		internal static bool qvmyvo(ulong seed, string licenseKey, ngymas product)
		{
			seed %= (ulong)ngymuu.arjjoa(568);
			// Reuses threshold entry 551 from ngymfp; the two gates move together if that entry
			// changes.
			if ((decimal)seed < new decimal(ngymuu.arjjoa(551)))
			{
				if (seed % (ulong)ngymuu.arjjoa(569) < (ulong)ngymuu.arjjoa(570))
				{
					seed ^= (ulong)ngymuu.arjjoa(571);
				}
				string text = (seed % (ulong)ngymuu.arjjoa(572)).ToString(ngymut.arjjnx(48153));
				if ((text + ngymut.arjjnx(48155)).ToArray().Count() < ngymuu.arjjoa(7))
				{
					return ngymuu.arjjoa(0) != 0;
				}
			}
			return ngymfu.rmqqst(seed, licenseKey, product);
		}
	}
}
