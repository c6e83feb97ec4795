/*
 * Public entry for the message-returning chain; it starts lnaarq.cgkyaz and rethrows any failure
 * as a LicensingException.
 */
using System;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions;

internal static class lnaarp
{
	public static bool qwabcx(string licenseKey, lnaalw product, out string message)
	{
		// Assigned first so that the catch block may read it.
		message = "";
		try
		{
			ulong seed = (ulong)lnabdo.iciglu(670);
			return lnaarq.cgkyaz(seed, licenseKey, product, out message);
		}
		catch (Exception ex)
		{
			throw new LicensingException(product, (message + lnabdn.iciglr(46753) + ex.Message).Trim());
		}
	}
}
