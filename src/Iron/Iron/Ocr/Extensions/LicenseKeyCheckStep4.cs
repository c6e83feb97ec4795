/*
 * Fourth key-check link. It follows the same reduce, optionally XOR, format and count pattern
 * before delegating to step 5.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class LicenseKeyCheckStep4
    {
        internal static bool Check(ulong seed, string licenseKey, ueubza product)
        {
            seed %= (ulong)ueuctc.gpdtll(634);
            if ((decimal)seed < ueuctc.gpdtll(609))
            {
                if (seed % (ulong)ueuctc.gpdtll(635) < (ulong)ueuctc.gpdtll(636))
                    seed ^= (ulong)ueuctc.gpdtll(637);
                string text = (seed % (ulong)ueuctc.gpdtll(638)).ToString(ueuctb.gpdtli(60257));
                // The early exit here depends only on the seed and the table values, never on
                // licenseKey or product.
                if ((text + ueuctb.gpdtli(60259)).ToArray().Count() < ueuctc.gpdtll(7))
                    return ueuctc.gpdtll(0) != 0;
            }
            return LicenseKeyCheckStep5.Check(seed, licenseKey, product);
        }
    }
}
