/*
 * Last validation step. It runs the same reduce and early-exit test, then gives the final decision
 * to ueucfl.dtyuhb with the accumulated seed.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class LicenseValidationStep17
    {
        internal static bool Validate(ulong seed, string licenseKey, ueubza product, out string message)
        {
            seed %= (ulong)ueuctc.gpdtll(715);
            if (seed < (ulong)ueuctc.gpdtll(716))
            {
                if (seed % (ulong)ueuctc.gpdtll(717) < (ulong)ueuctc.gpdtll(4))
                    seed ^= (ulong)ueuctc.gpdtll(718);
                int hash = (seed % (ulong)ueuctc.gpdtll(719)).ToString(ueuctb.gpdtli(60911)).GetHashCode();
                if ((hash.ToString() + ueuctb.gpdtli(60905)).ToArray().Count() < ueuctc.gpdtll(7))
                {
                    message = String.Format(ueuctb.gpdtli(60924), seed);
                    message.Substring(ueuctc.gpdtll(0), message.Length - ueuctc.gpdtll(1));
                    return ueuctc.gpdtll(0) != 0;
                }
            }
            // On this path, message is assigned only by ueucfl.dtyuhb through its out parameter.
            return ueucfl.dtyuhb(seed, licenseKey, product, out message);
        }
    }
}
