/*
 * Public entry that starts the bool chain at lnaaqr.tkouar and rethrows any failure as a
 * LicensingException for the product.
 */
using System;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions;

internal static class lnaaqq
{
	public static bool mmeuas(string licenseKey, lnaalw product)
	{
		try
		{
			ulong seed = (ulong)lnabdo.iciglu(567);
			return lnaaqr.tkouar(seed, licenseKey, product);
		}
		catch (Exception ex)
		{
			// A null message becomes empty before trimming.
			throw new LicensingException(product, (ex.Message ?? "").Trim());
		}
	}
}
