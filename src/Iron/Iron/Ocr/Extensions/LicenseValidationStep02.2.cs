/*
 * Second validation step, with the same reduce, optionally XOR, hash and count pattern as step 01
 * but its own table entries. It works on the seed step 01 produced.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class LicenseValidationStep02
    {
        internal static bool Validate(ulong seed, string licenseKey, ueubza product, out string message)
        {
            seed %= (ulong)ueuctc.gpdtll(653);
            if (seed < (ulong)ueuctc.gpdtll(654))
            {
                if (seed % (ulong)ueuctc.gpdtll(604) < (ulong)ueuctc.gpdtll(15))
                    seed ^= (ulong)ueuctc.gpdtll(655);
                int hash = (seed % (ulong)ueuctc.gpdtll(526)).ToString(ueuctb.gpdtli(60414)).GetHashCode();
                // An int rendered as text has between 1 and 11 characters; for example,
                // -2147483648 has 11, which bounds the count compared here.
                if ((hash.ToString() + ueuctb.gpdtli(60408)).ToArray().Count() < ueuctc.gpdtll(7))
                {
                    message = String.Format(ueuctb.gpdtli(60355), seed);
                    message.Substring(ueuctc.gpdtll(0), message.Length - ueuctc.gpdtll(1));
                    return ueuctc.gpdtll(0) != 0;
                }
            }
            return LicenseValidationStep03.Validate(seed, licenseKey, product, out message);
        }
    }
}
