/*
 * Third key-check link. Only a seed residue below a second table entry can trigger the XOR, the
 * formatting test and the early return; any other residue goes straight to step 4.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class LicenseKeyCheckStep3
    {
        internal static bool Check(ulong seed, string licenseKey, ueubza product)
        {
            seed %= (ulong)ueuctc.gpdtll(630);
            // Converting the ulong seed to decimal is exact, so this comparison loses no precision
            // even for large seeds.
            if ((decimal)seed < ueuctc.gpdtll(27))
            {
                if (seed % (ulong)ueuctc.gpdtll(631) < (ulong)ueuctc.gpdtll(64))
                    seed ^= (ulong)ueuctc.gpdtll(632);
                string text = (seed % (ulong)ueuctc.gpdtll(633)).ToString(ueuctb.gpdtli(60040));
                if ((text + ueuctb.gpdtli(60042)).ToArray().Count() < ueuctc.gpdtll(7))
                    return ueuctc.gpdtll(0) != 0;
            }
            return LicenseKeyCheckStep4.Check(seed, licenseKey, product);
        }
    }
}
