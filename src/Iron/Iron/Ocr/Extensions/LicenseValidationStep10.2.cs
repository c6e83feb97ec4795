/*
 * Tenth validation step. It reduces, optionally XORs, hashes and counts before forwarding to step
 * 11.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class LicenseValidationStep10
    {
        internal static bool Validate(ulong seed, string licenseKey, ueubza product, out string message)
        {
            seed %= (ulong)ueuctc.gpdtll(686);
            if (seed < (ulong)ueuctc.gpdtll(687))
            {
                if (seed % (ulong)ueuctc.gpdtll(688) < (ulong)ueuctc.gpdtll(15))
                    seed ^= (ulong)ueuctc.gpdtll(689);
                // The remainder taken here uses a different table entry from the initial
                // reduction, so the two steps are independent.
                int hash = (seed % (ulong)ueuctc.gpdtll(690)).ToString(ueuctb.gpdtli(60612)).GetHashCode();
                if ((hash.ToString() + ueuctb.gpdtli(60614)).ToArray().Count() < ueuctc.gpdtll(7))
                {
                    message = String.Format(ueuctb.gpdtli(60617), seed);
                    message.Substring(ueuctc.gpdtll(0), message.Length - ueuctc.gpdtll(1));
                    return ueuctc.gpdtll(0) != 0;
                }
            }
            return LicenseValidationStep11.Validate(seed, licenseKey, product, out message);
        }
    }
}
