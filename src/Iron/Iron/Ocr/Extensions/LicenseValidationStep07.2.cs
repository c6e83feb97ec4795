/*
 * Seventh validation step in the chain, following the same reduce, test and forward sequence with
 * its own table entries.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class LicenseValidationStep07
    {
        internal static bool Validate(ulong seed, string licenseKey, ueubza product, out string message)
        {
            seed %= (ulong)ueuctc.gpdtll(673);
            if (seed < (ulong)ueuctc.gpdtll(674))
            {
                // The XOR can produce a value above the reduction bound. The next step reduces
                // modulo its own entry again before comparing.
                if (seed % (ulong)ueuctc.gpdtll(675) < (ulong)ueuctc.gpdtll(4))
                    seed ^= (ulong)ueuctc.gpdtll(676);
                int hash = (seed % (ulong)ueuctc.gpdtll(677)).ToString(ueuctb.gpdtli(60504)).GetHashCode();
                if ((hash.ToString() + ueuctb.gpdtli(60506)).ToArray().Count() < ueuctc.gpdtll(7))
                {
                    message = String.Format(ueuctb.gpdtli(60460), seed);
                    message.Substring(ueuctc.gpdtll(0), message.Length - ueuctc.gpdtll(1));
                    return ueuctc.gpdtll(0) != 0;
                }
            }
            return LicenseValidationStep08.Validate(seed, licenseKey, product, out message);
        }
    }
}
