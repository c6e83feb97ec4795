/*
 * Ninth validation relay with the common shape, handing off to LicenseValidationRelay10.
 */
using System.Linq;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions {
    internal static class LicenseValidationRelay09 {
        internal static bool Check(ulong seed, string key, ueubza product) {
            seed %= (ulong)(long)ueuctc.gpdtll(579);
            if ((decimal)seed < new decimal(ueuctc.gpdtll(580))) {
                if (seed % (ulong)(long)ueuctc.gpdtll(581) < (ulong)(long)ueuctc.gpdtll(63)) seed ^= (ulong)ueuctc.gpdtll(582);
                string digits = (seed % (ulong)(long)ueuctc.gpdtll(583)).ToString(ueuctb.gpdtli(59839));
                // Every early return in the validation chain evaluates the same expression,
                // ueuctc.gpdtll(0) != 0, whichever relay triggers it.
                if (ueuctc.gpdtll(7) > string.Concat(digits, ueuctb.gpdtli(59833)).ToArray().Count()) return ueuctc.gpdtll(0) != 0;
            }
            return LicenseValidationRelay10.Check(seed, key, product);
        }
    }
}
