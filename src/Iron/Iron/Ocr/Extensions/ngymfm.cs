/*
 * Public entry for the boolean seed chain: starts at ngymfn.ltbbdb with seed ngymuu.arjjoa(537)
 * and returns its result.
 */
using System;
using EvtaLiaware.Exceptions;
namespace Iron.Ocr.Extensions
{
	internal static class ngymfm
	{
		public static bool pbjrek(string licenseKey, ngymas product)
		{
			try
			{
				ulong seed = (ulong)ngymuu.arjjoa(537);
				return ngymfn.ltbbdb(seed, licenseKey, product);
			}
			catch (Exception ex)
			{
				// Any failure, such as a zero modulus in the chain, surfaces as
				// LicensingException; a null message becomes empty before Trim.
				throw new LicensingException(product, (ex.Message ?? "").Trim());
			}
		}
	}
}
