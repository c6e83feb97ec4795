/*
 * Sixth arithmetic link of the key check, built on the same pattern. Its output seed is what step
 * 7 combines with the clock.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class LicenseKeyCheckStep6
    {
        internal static bool Check(ulong seed, string licenseKey, ueubza product)
        {
            seed %= (ulong)ueuctc.gpdtll(643);
            if ((decimal)seed < ueuctc.gpdtll(35))
            {
                if (seed % (ulong)ueuctc.gpdtll(644) < (ulong)ueuctc.gpdtll(645))
                    seed ^= (ulong)ueuctc.gpdtll(646);
                string text = (seed % (ulong)ueuctc.gpdtll(647)).ToString(ueuctb.gpdtli(60243));
                if ((text + ueuctb.gpdtli(60253)).ToArray().Count() < ueuctc.gpdtll(7))
                    return ueuctc.gpdtll(0) != 0;
            }
            // Any seed that survives the early-exit test here reaches step 7 with all six
            // reductions applied.
            return LicenseKeyCheckStep7.Check(seed, licenseKey, product);
        }
    }
}
