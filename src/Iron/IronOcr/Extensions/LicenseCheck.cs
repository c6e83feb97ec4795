/*
 * Checks a license key for a product code and assembly through bpetar.xqpwbo, returning its result
 * and message; any exception becomes a licensing error.
 */
using System;
using System.Reflection;
using EvtaLiaware.Licenses.Exceptions;

namespace IronOcr.Extensions
{
    internal static class LicenseCheck
    {
        public static bool Validate(string licenseKey, string productCode, Assembly assembly, out string message)
        {
            // Set before the try so the catch can read message when the call throws.
            message = "";
            try
            {
                return bpetar.xqpwbo((ulong)bpeusp.vskuhm(2354), licenseKey, productCode, assembly, out message);
            }
            catch (Exception ex)
            {
                LicensingException.Throw((message + bpeuss.vskuhw("", 59098) + ex.Message).Trim());
                // Reached only if LicensingException.Throw returns, so the method still throws.
                throw new Exception(bpeuss.vskuhw("", 57437));
            }
        }
    }
}
