/*
 * Fourteenth validation step, following the common pattern before handing its seed to step 15.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class LicenseValidationStep14
    {
        internal static bool Validate(ulong seed, string licenseKey, ueubza product, out string message)
        {
            seed %= (ulong)ueuctc.gpdtll(703);
            if (seed < (ulong)ueuctc.gpdtll(704))
            {
                // Only seeds whose residue is below this bound are XORed; the rest continue
                // unchanged to the hashing.
                if (seed % (ulong)ueuctc.gpdtll(705) < (ulong)ueuctc.gpdtll(7))
                    seed ^= (ulong)ueuctc.gpdtll(706);
                int hash = (seed % (ulong)ueuctc.gpdtll(707)).ToString(ueuctb.gpdtli(60738)).GetHashCode();
                if ((hash.ToString() + ueuctb.gpdtli(60744)).ToArray().Count() < ueuctc.gpdtll(7))
                {
                    message = String.Format(ueuctb.gpdtli(60759), seed);
                    message.Substring(ueuctc.gpdtll(0), message.Length - ueuctc.gpdtll(1));
                    return ueuctc.gpdtll(0) != 0;
                }
            }
            return LicenseValidationStep15.Validate(seed, licenseKey, product, out message);
        }
    }
}
