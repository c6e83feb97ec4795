/*
 * Starts the validation chain from a table seed and turns any exception it throws into a
 * LicensingException for the product.
 */
using System;

namespace Iron.Ocr.Extensions
{
    internal static class LicenseValidator
    {
        public static bool TryValidate(string licenseKey, ueubza product, out string message)
        {
            message = "";
            try
            {
                ulong seed = (ulong)ueuctc.gpdtll(648);
                return LicenseValidationStep01.Validate(seed, licenseKey, product, out message);
            }
            catch (Exception ex)
            {
                // Message holds whatever a step assigned before the failure, or the initial empty
                // string; Trim strips the outer whitespace of the combined text.
                throw new EvtaLiaware.Exceptions.LicensingException(product, (message + ueuctb.gpdtli(60181) + ex.Message).Trim());
            }
        }
    }
}
