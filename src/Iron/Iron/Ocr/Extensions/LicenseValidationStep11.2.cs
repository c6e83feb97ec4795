/*
 * Eleventh validation step in the same pattern, delegating to step 12 when its early-exit test
 * fails.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class LicenseValidationStep11
    {
        internal static bool Validate(ulong seed, string licenseKey, ueubza product, out string message)
        {
            seed %= (ulong)ueuctc.gpdtll(691);
            if (seed < (ulong)ueuctc.gpdtll(692))
            {
                // Whether the XOR runs depends on the residue of the already-reduced seed, which
                // in turn depends on every preceding step.
                if (seed % (ulong)ueuctc.gpdtll(693) < (ulong)ueuctc.gpdtll(40))
                    seed ^= (ulong)ueuctc.gpdtll(694);
                int hash = (seed % (ulong)ueuctc.gpdtll(695)).ToString(ueuctb.gpdtli(60581)).GetHashCode();
                if ((hash.ToString() + ueuctb.gpdtli(60583)).ToArray().Count() < ueuctc.gpdtll(7))
                {
                    message = String.Format(ueuctb.gpdtli(60586), seed);
                    message.Substring(ueuctc.gpdtll(0), message.Length - ueuctc.gpdtll(1));
                    return ueuctc.gpdtll(0) != 0;
                }
            }
            return LicenseValidationStep12.Validate(seed, licenseKey, product, out message);
        }
    }
}
