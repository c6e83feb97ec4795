/*
 * Thirteenth validation step. It narrows the seed and either stops with a message or continues to
 * step 14.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class LicenseValidationStep13
    {
        internal static bool Validate(ulong seed, string licenseKey, ueubza product, out string message)
        {
            seed %= (ulong)ueuctc.gpdtll(700);
            if (seed < (ulong)ueuctc.gpdtll(701))
            {
                if (seed % (ulong)ueuctc.gpdtll(702) < (ulong)ueuctc.gpdtll(21))
                    seed ^= (ulong)ueuctc.gpdtll(473);
                // The hash's sign affects the count, since a leading minus sign adds one character
                // to the text.
                int hash = (seed % (ulong)ueuctc.gpdtll(88)).ToString(ueuctb.gpdtli(60768)).GetHashCode();
                if ((hash.ToString() + ueuctb.gpdtli(60782)).ToArray().Count() < ueuctc.gpdtll(7))
                {
                    message = String.Format(ueuctb.gpdtli(60789), seed);
                    message.Substring(ueuctc.gpdtll(0), message.Length - ueuctc.gpdtll(1));
                    return ueuctc.gpdtll(0) != 0;
                }
            }
            return LicenseValidationStep14.Validate(seed, licenseKey, product, out message);
        }
    }
}
