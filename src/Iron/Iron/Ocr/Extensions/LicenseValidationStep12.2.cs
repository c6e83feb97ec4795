/*
 * Twelfth validation step, repeating the reduce, test and forward sequence with its own entries.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class LicenseValidationStep12
    {
        internal static bool Validate(ulong seed, string licenseKey, ueubza product, out string message)
        {
            seed %= (ulong)ueuctc.gpdtll(696);
            if (seed < (ulong)ueuctc.gpdtll(697))
            {
                // This XOR uses the same table entry that step 15 also XORs with.
                if (seed % (ulong)ueuctc.gpdtll(233) < (ulong)ueuctc.gpdtll(16))
                    seed ^= (ulong)ueuctc.gpdtll(698);
                int hash = (seed % (ulong)ueuctc.gpdtll(699)).ToString(ueuctb.gpdtli(60551)).GetHashCode();
                if ((hash.ToString() + ueuctb.gpdtli(60557)).ToArray().Count() < ueuctc.gpdtll(7))
                {
                    message = String.Format(ueuctb.gpdtli(60555), seed);
                    message.Substring(ueuctc.gpdtll(0), message.Length - ueuctc.gpdtll(1));
                    return ueuctc.gpdtll(0) != 0;
                }
            }
            return LicenseValidationStep13.Validate(seed, licenseKey, product, out message);
        }
    }
}
