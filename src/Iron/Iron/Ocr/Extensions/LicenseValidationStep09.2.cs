/*
 * Ninth validation step, identical in shape to its neighbours, handing its seed to step 10.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class LicenseValidationStep09
    {
        internal static bool Validate(ulong seed, string licenseKey, ueubza product, out string message)
        {
            seed %= (ulong)ueuctc.gpdtll(682);
            if (seed < (ulong)ueuctc.gpdtll(683))
            {
                if (seed % (ulong)ueuctc.gpdtll(684) < (ulong)ueuctc.gpdtll(4))
                    seed ^= (ulong)ueuctc.gpdtll(685);
                // The hash is taken of the formatted remainder's text, not of the seed itself, so
                // two remainders with equal text give equal hashes.
                int hash = (seed % (ulong)ueuctc.gpdtll(312)).ToString(ueuctb.gpdtli(60442)).GetHashCode();
                if ((hash.ToString() + ueuctb.gpdtli(60644)).ToArray().Count() < ueuctc.gpdtll(7))
                {
                    message = String.Format(ueuctb.gpdtli(60655), seed);
                    message.Substring(ueuctc.gpdtll(0), message.Length - ueuctc.gpdtll(1));
                    return ueuctc.gpdtll(0) != 0;
                }
            }
            return LicenseValidationStep10.Validate(seed, licenseKey, product, out message);
        }
    }
}
