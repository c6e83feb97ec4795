/*
 * Fourth validation step. It narrows the seed further and either stops with a formatted message or
 * continues to step 05.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class LicenseValidationStep04
    {
        internal static bool Validate(ulong seed, string licenseKey, ueubza product, out string message)
        {
            seed %= (ulong)ueuctc.gpdtll(660);
            if (seed < (ulong)ueuctc.gpdtll(661))
            {
                if (seed % (ulong)ueuctc.gpdtll(662) < (ulong)ueuctc.gpdtll(8))
                    seed ^= (ulong)ueuctc.gpdtll(663);
                int hash = (seed % (ulong)ueuctc.gpdtll(664)).ToString(ueuctb.gpdtli(60350)).GetHashCode();
                if ((hash.ToString() + ueuctb.gpdtli(60344)).ToArray().Count() < ueuctc.gpdtll(7))
                {
                    // The seed passed to String.Format is the value after any XOR in this step,
                    // not the one received from step 03.
                    message = String.Format(ueuctb.gpdtli(60295), seed);
                    message.Substring(ueuctc.gpdtll(0), message.Length - ueuctc.gpdtll(1));
                    return ueuctc.gpdtll(0) != 0;
                }
            }
            return LicenseValidationStep05.Validate(seed, licenseKey, product, out message);
        }
    }
}
