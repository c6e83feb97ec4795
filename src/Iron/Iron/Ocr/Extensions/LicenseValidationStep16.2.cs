/*
 * Sixteenth validation step. It reduces and tests the seed, then either reports a formatted
 * message or delegates to step 17.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class LicenseValidationStep16
    {
        internal static bool Validate(ulong seed, string licenseKey, ueubza product, out string message)
        {
            seed %= (ulong)ueuctc.gpdtll(711);
            // If the reduced seed is not below this bound, the XOR and hashing are skipped and the
            // seed goes straight on.
            if (seed < (ulong)ueuctc.gpdtll(712))
            {
                if (seed % (ulong)ueuctc.gpdtll(713) < (ulong)ueuctc.gpdtll(15))
                    seed ^= (ulong)ueuctc.gpdtll(714);
                int hash = (seed % (ulong)ueuctc.gpdtll(112)).ToString(ueuctb.gpdtli(60686)).GetHashCode();
                if ((hash.ToString() + ueuctb.gpdtli(60692)).ToArray().Count() < ueuctc.gpdtll(7))
                {
                    message = String.Format(ueuctb.gpdtli(60690), seed);
                    message.Substring(ueuctc.gpdtll(0), message.Length - ueuctc.gpdtll(1));
                    return ueuctc.gpdtll(0) != 0;
                }
            }
            return LicenseValidationStep17.Validate(seed, licenseKey, product, out message);
        }
    }
}
