/*
 * Runs the first of seven chained key checks. It reduces the seed with table-driven modulo and XOR
 * steps, then either returns early or passes the updated seed, key and product on to step 2.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class LicenseKeyCheckStep1
    {
        internal static bool Check(ulong seed, string licenseKey, ueubza product)
        {
            seed %= (ulong)ueuctc.gpdtll(623);
            if ((decimal)seed < ueuctc.gpdtll(275))
            {
                if (seed % (ulong)ueuctc.gpdtll(13) < (ulong)ueuctc.gpdtll(547))
                    seed ^= (ulong)ueuctc.gpdtll(624);
                string text = (seed % (ulong)ueuctc.gpdtll(625)).ToString(ueuctb.gpdtli(60126));
                // Counting the characters through ToArray gives the same number as the
                // concatenated string's Length.
                if ((text + ueuctb.gpdtli(60120)).ToArray().Count() < ueuctc.gpdtll(7))
                    return ueuctc.gpdtll(0) != 0;
            }
            return LicenseKeyCheckStep2.Check(seed, licenseKey, product);
        }
    }
}
