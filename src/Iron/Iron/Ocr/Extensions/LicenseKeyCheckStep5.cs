/*
 * Fifth key-check link. Because ulong is passed by value, it rewrites only its own copy of the
 * seed and forwards the result to step 6.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class LicenseKeyCheckStep5
    {
        internal static bool Check(ulong seed, string licenseKey, ueubza product)
        {
            seed %= (ulong)ueuctc.gpdtll(639);
            if ((decimal)seed < ueuctc.gpdtll(602))
            {
                // The XOR runs only when the residue modulo one table entry falls below another;
                // any other seed reaches the formatting test unchanged.
                if (seed % (ulong)ueuctc.gpdtll(640) < (ulong)ueuctc.gpdtll(614))
                    seed ^= (ulong)ueuctc.gpdtll(641);
                string text = (seed % (ulong)ueuctc.gpdtll(642)).ToString(ueuctb.gpdtli(60282));
                if ((text + ueuctb.gpdtli(60228)).ToArray().Count() < ueuctc.gpdtll(7))
                    return ueuctc.gpdtll(0) != 0;
            }
            return LicenseKeyCheckStep6.Check(seed, licenseKey, product);
        }
    }
}
