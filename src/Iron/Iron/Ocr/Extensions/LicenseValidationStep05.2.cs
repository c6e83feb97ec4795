/*
 * Fifth validation step, structured like the others; it stops early only when both the residue
 * test and the character-count test pass.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class LicenseValidationStep05
    {
        internal static bool Validate(ulong seed, string licenseKey, ueubza product, out string message)
        {
            // A zero table divisor here throws DivideByZeroException. LicenseValidator.TryValidate
            // catches that and rethrows it as a LicensingException.
            seed %= (ulong)ueuctc.gpdtll(665);
            if (seed < (ulong)ueuctc.gpdtll(666))
            {
                if (seed % (ulong)ueuctc.gpdtll(109) < (ulong)ueuctc.gpdtll(4))
                    seed ^= (ulong)ueuctc.gpdtll(667);
                int hash = (seed % (ulong)ueuctc.gpdtll(398)).ToString(ueuctb.gpdtli(60316)).GetHashCode();
                if ((hash.ToString() + ueuctb.gpdtli(60318)).ToArray().Count() < ueuctc.gpdtll(7))
                {
                    message = String.Format(ueuctb.gpdtli(60513), seed);
                    message.Substring(ueuctc.gpdtll(0), message.Length - ueuctc.gpdtll(1));
                    return ueuctc.gpdtll(0) != 0;
                }
            }
            return LicenseValidationStep06.Validate(seed, licenseKey, product, out message);
        }
    }
}
