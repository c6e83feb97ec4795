/*
 * Starts the chain that also produces a response string, using a seed taken from aaxlig(658). Any
 * failure is rethrown as a LicensingException for the product.
 */
using System;
using EvtaLiaware.Exceptions;
using Iron.Ocr.Extensions;

namespace Iron.Ocr.Extensions
{
    internal static class sdrtwi
    {
        public static bool aqtoyc(string licenseKey, sdrtqp product, out string response)
        {
            // Set before the try so the catch can use whatever text the chain wrote into response
            // before throwing. If response is still empty, the message keeps only the separator
            // and the exception text, then is trimmed.
            response = "";
            try
            {
                ulong seed = (ulong)sdruhn.aaxlig(658);
                return sdrtwj.lkbpfx(seed, licenseKey, product, out response);
            }
            catch (Exception ex)
            {
                throw new LicensingException(product, (response + sdruhm.aaxlid(47370) + ex.Message).Trim());
            }
        }
    }
}
