/*
 * Eighth validation step. It narrows the seed, tests the hashed remainder's text length and either
 * returns false-or-table result with a message or continues.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class LicenseValidationStep08
    {
        internal static bool Validate(ulong seed, string licenseKey, ueubza product, out string message)
        {
            seed %= (ulong)ueuctc.gpdtll(678);
            if (seed < (ulong)ueuctc.gpdtll(679))
            {
                if (seed % (ulong)ueuctc.gpdtll(391) < (ulong)ueuctc.gpdtll(9))
                    seed ^= (ulong)ueuctc.gpdtll(680);
                int hash = (seed % (ulong)ueuctc.gpdtll(681)).ToString(ueuctb.gpdtli(60472)).GetHashCode();
                if ((hash.ToString() + ueuctb.gpdtli(60474)).ToArray().Count() < ueuctc.gpdtll(7))
                {
                    // The early exit here ignores licenseKey and product; only the seed and table
                    // values decide it.
                    message = String.Format(ueuctb.gpdtli(60429), seed);
                    message.Substring(ueuctc.gpdtll(0), message.Length - ueuctc.gpdtll(1));
                    return ueuctc.gpdtll(0) != 0;
                }
            }
            return LicenseValidationStep09.Validate(seed, licenseKey, product, out message);
        }
    }
}
