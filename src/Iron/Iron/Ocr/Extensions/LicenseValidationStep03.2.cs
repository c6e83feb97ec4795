/*
 * Third validation step; it repeats the pattern with its own moduli, bound and XOR value before
 * handing off to step 04.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class LicenseValidationStep03
    {
        internal static bool Validate(ulong seed, string licenseKey, ueubza product, out string message)
        {
            seed %= (ulong)ueuctc.gpdtll(656);
            if (seed < (ulong)ueuctc.gpdtll(657))
            {
                if (seed % (ulong)ueuctc.gpdtll(23) < (ulong)ueuctc.gpdtll(21))
                    seed ^= (ulong)ueuctc.gpdtll(658);
                int hash = (seed % (ulong)ueuctc.gpdtll(659)).ToString(ueuctb.gpdtli(60383)).GetHashCode();
                if ((hash.ToString() + ueuctb.gpdtli(60377)).ToArray().Count() < ueuctc.gpdtll(7))
                {
                    // The out parameter must be assigned before returning. The early path sets it
                    // here, while the forwarding path relies on the later step to assign it.
                    message = String.Format(ueuctb.gpdtli(60333), seed);
                    message.Substring(ueuctc.gpdtll(0), message.Length - ueuctc.gpdtll(1));
                    return ueuctc.gpdtll(0) != 0;
                }
            }
            return LicenseValidationStep04.Validate(seed, licenseKey, product, out message);
        }
    }
}
