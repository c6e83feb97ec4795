/*
 * Starts the chained license evaluation from a seed looked up at index 1012, and turns any
 * exception raised along the chain into a LicensingException carrying the product and trimmed
 * message.
 */
using System;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions
{
    internal static class LicenseCheck
    {
        public static bool Validate(string licenseKey, ueubza product)
        {
            try
            {
                ulong seed = (ulong)ueuctc.gpdtll(1012);
                return LicenseCheckStep01.Evaluate(seed, licenseKey, product);
            }
            catch (Exception e)
            {
                throw new LicensingException(product, (e.Message ?? "").Trim());
            }
        }
    }
}
