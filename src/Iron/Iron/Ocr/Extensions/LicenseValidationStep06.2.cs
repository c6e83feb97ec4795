/*
 * Sixth validation step. It applies its own table-driven reduction and early-exit test before
 * delegating to step 07.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class LicenseValidationStep06
    {
        internal static bool Validate(ulong seed, string licenseKey, ueubza product, out string message)
        {
            // Reducing first keeps every later comparison in this step on a residue smaller than
            // this table entry.
            seed %= (ulong)ueuctc.gpdtll(668);
            if (seed < (ulong)ueuctc.gpdtll(669))
            {
                if (seed % (ulong)ueuctc.gpdtll(670) < (ulong)ueuctc.gpdtll(8))
                    seed ^= (ulong)ueuctc.gpdtll(671);
                int hash = (seed % (ulong)ueuctc.gpdtll(672)).ToString(ueuctb.gpdtli(60542)).GetHashCode();
                if ((hash.ToString() + ueuctb.gpdtli(60536)).ToArray().Count() < ueuctc.gpdtll(7))
                {
                    message = String.Format(ueuctb.gpdtli(60483), seed);
                    message.Substring(ueuctc.gpdtll(0), message.Length - ueuctc.gpdtll(1));
                    return ueuctc.gpdtll(0) != 0;
                }
            }
            return LicenseValidationStep07.Validate(seed, licenseKey, product, out message);
        }
    }
}
