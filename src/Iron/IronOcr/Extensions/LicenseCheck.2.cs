/*
 * Checks a license key, edition and assembly by calling ugsxis.ytihhe and returns its bool and out
 * message. If that call throws, the error is raised again through LicensingException.Throw with
 * the text added.
 */
using System;
using System.Reflection;

namespace IronOcr.Extensions
{
    internal static class LicenseCheck
    {
        public static bool IsLicensed(string licenseKey, string edition, Assembly assembly, out string message)
        {
            message = "";
            try
            {
                return ugsxis.ytihhe((ulong) ugszaq.ydkbom(2354), licenseKey, edition, assembly, out message);
            }
            catch (Exception ex)
            {
                EvtaLiaware.Licenses.Exceptions.LicensingException.Throw((message + ugszat.ydkbow("", 58858) + ex.Message).Trim());
                // This line runs only if Throw returns, so the catch block never ends without a
                // result.
                throw new Exception(ugszat.ydkbow("", 60258));
            }
        }
    }
}
