/*
 * Starts the boolean validation chain with a seed taken from aaxlig(552). Any exception from
 * anywhere in that chain, including a DivideByZeroException from a zero modulus, is rethrown as a
 * LicensingException for the product.
 */
using System;
using EvtaLiaware.Exceptions;
using Iron.Ocr.Extensions;

namespace Iron.Ocr.Extensions
{
    internal static class sdrtvj
    {
        public static bool sniniv(string licenseKey, sdrtqp product)
        {
            try
            {
                ulong seed = (ulong)sdruhn.aaxlig(552);
                return sdrtvk.precjs(seed, licenseKey, product);
            }
            catch (Exception ex)
            {
                // A null message becomes an empty string instead of failing the rethrow.
                throw new LicensingException(product, ex.Message?.Trim() ?? "");
            }
        }
    }
}
