/*
 * Runs the check chain from the fixed seed pdciqk(1010). Any exception from any stage is converted
 * into a LicensingException.
 */
using System;

namespace Iron.Ocr.Extensions
{
    internal static class LicenseCheckEntry
    {
        public static bool Validate(string licenseKey, xjirdg context)
        {
            try
            {
                return
LicenseCheckChain01.Check((ulong)xjirwm.pdciqk(1010), licenseKey, context);
            }
            catch (Exception ex)
            {
                // The ?? "" guard keeps Trim from failing inside the catch block when an exception
                // has a null message.
                throw new EvtaLiaware.Exceptions.LicensingException(context, (ex.Message ?? "").Trim());
            }
        }
    }
}
