/*
 * Fifteenth validation step in the same shape, forwarding to step 16 when it does not stop early.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class LicenseValidationStep15
    {
        internal static bool Validate(ulong seed, string licenseKey, ueubza product, out string message)
        {
            seed %= (ulong)ueuctc.gpdtll(708);
            if (seed < (ulong)ueuctc.gpdtll(34))
            {
                // Shares its XOR table entry with step 12, so both steps flip the same bits when
                // their conditions hold.
                if (seed % (ulong)ueuctc.gpdtll(709) < (ulong)ueuctc.gpdtll(15))
                    seed ^= (ulong)ueuctc.gpdtll(698);
                int hash = (seed % (ulong)ueuctc.gpdtll(710)).ToString(ueuctb.gpdtli(60707)).GetHashCode();
                if ((hash.ToString() + ueuctb.gpdtli(60713)).ToArray().Count() < ueuctc.gpdtll(7))
                {
                    message = String.Format(ueuctb.gpdtli(60721), seed);
                    message.Substring(ueuctc.gpdtll(0), message.Length - ueuctc.gpdtll(1));
                    return ueuctc.gpdtll(0) != 0;
                }
            }
            return LicenseValidationStep16.Validate(seed, licenseKey, product, out message);
        }
    }
}
