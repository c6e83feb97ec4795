/*
 * Opens a seventeen-step validation chain that also reports a message. Each step reduces the seed
 * with table values and may stop early with a formatted message; otherwise it forwards seed, key
 * and product, and fills message through the next step's out parameter.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class LicenseValidationStep01
    {
        internal static bool Validate(ulong seed, string licenseKey, ueubza product, out string message)
        {
            seed %= (ulong)ueuctc.gpdtll(649);
            if (seed < (ulong)ueuctc.gpdtll(650))
            {
                if (seed % (ulong)ueuctc.gpdtll(511) < (ulong)ueuctc.gpdtll(21))
                    seed ^= (ulong)ueuctc.gpdtll(651);
                // String.GetHashCode can differ between processes on runtimes that randomize
                // string hashing, so the digit count tested next need not be the same on every
                // run.
                int hash = (seed % (ulong)ueuctc.gpdtll(652)).ToString(ueuctb.gpdtli(60188)).GetHashCode();
                if ((hash.ToString() + ueuctb.gpdtli(60190)).ToArray().Count() < ueuctc.gpdtll(7))
                {
                    message = String.Format(ueuctb.gpdtli(60385), seed);
                    message.Substring(ueuctc.gpdtll(0), message.Length - ueuctc.gpdtll(1));
                    return ueuctc.gpdtll(0) != 0;
                }
            }
            return LicenseValidationStep02.Validate(seed, licenseKey, product, out message);
        }
    }
}
