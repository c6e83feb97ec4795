/*
 * Starts the bool chain at vjrtrc.ikcqao with a seed looked up from vjruap.xybvfi.
 */
using System;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions
{
    internal static class vjrtrb
    {
        public static bool ggnrfi(string licenseKey, vjrthw product)
        {
            try
            {
                ulong seed = (ulong)vjruap.xybvfi(1066);
                return vjrtrc.ikcqao(seed, licenseKey, product);
            }
            catch (System.Exception ex)
            {
                // Any exception becomes a LicensingException for this product; a null message is
                // turned into an empty string before trimming.
                throw new LicensingException(product, (ex.Message ?? string.Empty).Trim());
            }
        }
    }
}
