/*
 * Boolean link to ngymgb.suuamv, reducing seed by entry 601 before the threshold check.
 */
using System.Linq;
namespace Iron.Ocr.Extensions
{
	internal static class ngymga
	{
		internal static bool rrdtbr(ulong seed, string licenseKey, ngymas product)
		{
			seed %= (ulong)ngymuu.arjjoa(601);
			// Threshold entry 602 is shared with ngymgi's gate, so both steps change together.
			if ((decimal)seed < new decimal(ngymuu.arjjoa(602)))
			{
				if (seed % (ulong)ngymuu.arjjoa(603) < (ulong)ngymuu.arjjoa(604))
				{
					seed ^= (ulong)ngymuu.arjjoa(605);
				}
				string text = (seed % (ulong)ngymuu.arjjoa(606)).ToString(ngymut.arjjnx(48548));
				if ((text + ngymut.arjjnx(48550)).ToArray().Count() < ngymuu.arjjoa(7))
				{
					return ngymuu.arjjoa(0) != 0;
				}
			}
			return ngymgb.suuamv(seed, licenseKey, product);
		}
	}
}
