/*
 * Checks a license key for a product and assembly through tlpzux.bnidio, with the reason for a
 * result left in the out message. LicenseCodeCheckA and LicenseCodeCheckB each reduce a numeric
 * code with modulo and XOR steps. They then either forward it, A to B and B to tlpzvb.ovdksb, or
 * return false with a formatted message. IsValid turns any exception into a
 * LicensingException.Throw call.
 */
using System;
using System.Linq;
using System.Reflection;

using EvtaLiaware.Licenses.Exceptions;

namespace IronOcr.Assets.Extensions
{
    internal static class LicenseValidator
    {
        public static bool IsValid(string licenseKey, string product, Assembly assembly, out string message)
        {
            // Assigned before the try because the catch reads message, and an out parameter must
            // be assigned before the method exits.
            message = "";
            try
            {
                return tlpzux.bnidio((ulong)tlqbmv.cxgscu(2354), licenseKey, product, assembly, out message);
            }
            catch (System.Exception ex)
            {
                LicensingException.Throw((message + tlqbmy.cxgscu("", 61019) + ex.Message).Trim());
                // Reached only if LicensingException.Throw returns, and it lets the catch end
                // without a return value.
                throw new System.Exception(tlqbmy.cxgscu("", 59178));
            }
        }
    }

    internal static class LicenseCodeCheckA
    {
        internal static bool Check(ulong code, string licenseKey, string product, Assembly assembly, out string message)
        {
            code %= (ulong)tlqbmv.cxgscu(1635);
            // Codes at or above this bound skip the remaining steps and go straight to the next
            // check.
            if (code >= (ulong)tlqbmv.cxgscu(2364))
                return LicenseCodeCheckB.Check(code, licenseKey, product, assembly, out message);

            if (code % (ulong)tlqbmv.cxgscu(202) < (ulong)tlqbmv.cxgscu(77))
                code ^= (ulong)tlqbmv.cxgscu(2365);

            ulong remainder = code % (ulong)tlqbmv.cxgscu(2366);
            int hash = remainder.ToString(tlqbmy.cxgscu("", 62474)).GetHashCode();
            // Compares the character count of the hash text plus a suffix with a threshold. Long
            // enough results forward to B, and shorter ones fall through to the failure message.
            if ((hash.ToString() + tlqbmy.cxgscu("", 59781)).ToArray().Count() >= tlqbmv.cxgscu(5))
                return LicenseCodeCheckB.Check(code, licenseKey, product, assembly, out message);

            message = string.Format(tlqbmy.cxgscu("", 60522), code);
            return false;
        }
    }

    internal static class LicenseCodeCheckB
    {
        internal static bool Check(ulong code, string licenseKey, string product, Assembly assembly, out string message)
        {
            code %= (ulong)tlqbmv.cxgscu(2367);
            if (code >= (ulong)tlqbmv.cxgscu(2368))
                return tlpzvb.ovdksb(code, licenseKey, product, assembly, out message);

            if (code % (ulong)tlqbmv.cxgscu(2369) < (ulong)tlqbmv.cxgscu(85))
                code ^= (ulong)tlqbmv.cxgscu(2370);

            ulong remainder = code % (ulong)tlqbmv.cxgscu(2371);
            int hash = remainder.ToString(tlqbmy.cxgscu("", 57891)).GetHashCode();
            if ((hash.ToString() + tlqbmy.cxgscu("", 57648)).ToArray().Count() >= tlqbmv.cxgscu(5))
                return tlpzvb.ovdksb(code, licenseKey, product, assembly, out message);

            message = string.Format(tlqbmy.cxgscu("", 60473), code);
            return false;
        }
    }
}
