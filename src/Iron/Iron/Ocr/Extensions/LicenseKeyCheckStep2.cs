/*
 * Second link of the key-check chain, with the same shape as step 1 but its own table entries. It
 * starts from the seed step 1 already reduced.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class LicenseKeyCheckStep2
    {
        internal static bool Check(ulong seed, string licenseKey, ueubza product)
        {
            // If this table entry is zero, the modulo throws DivideByZeroException. Nothing in the
            // key-check steps catches it, so it propagates to their caller.
            seed %= (ulong)ueuctc.gpdtll(626);
            if ((decimal)seed < ueuctc.gpdtll(275))
            {
                if (seed % (ulong)ueuctc.gpdtll(627) < (ulong)ueuctc.gpdtll(513))
                    seed ^= (ulong)ueuctc.gpdtll(628);
                string text = (seed % (ulong)ueuctc.gpdtll(629)).ToString(ueuctb.gpdtli(60087));
                if ((text + ueuctb.gpdtli(60081)).ToArray().Count() < ueuctc.gpdtll(7))
                    return ueuctc.gpdtll(0) != 0;
            }
            return LicenseKeyCheckStep3.Check(seed, licenseKey, product);
        }
    }
}
