/*
 * Seeds LicenseValidationStep01 from sdruhn.aaxlig(1020) and returns the chain's boolean verdict
 * for the key and product.
 */
using EvtaLiaware.Exceptions;
using System;

namespace Iron.Ocr.Extensions
{
    internal static class LicenseKeyValidator
    {
        public static bool IsValid(string licenseKey, sdrtqp product)
        {
            try
            {
                ulong seed = (ulong)sdruhn.aaxlig(1020);
                return LicenseValidationStep01.Run(seed, licenseKey, product);
            }
            catch (Exception e)
            {
                // Any exception from the chain becomes a LicensingException with its message
                // trimmed, or an empty message when it is null.
                throw new LicensingException(product, (e.Message ?? "").Trim());
            }
        }
    }
}
