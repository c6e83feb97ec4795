/*
 * Sixth validation relay, same structure, continuing to LicenseValidationRelay07.
 */
using System.Linq;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions {
    internal static class LicenseValidationRelay06 {
        internal static bool Check(ulong seed, string key, ueubza product) {
            seed %= (ulong)(long)ueuctc.gpdtll(564);
            if ((decimal)seed < new decimal(ueuctc.gpdtll(565))) {
                if (seed % (ulong)(long)ueuctc.gpdtll(30) < (ulong)(long)ueuctc.gpdtll(78)) seed ^= (ulong)ueuctc.gpdtll(566);
                string digits = (seed % (ulong)(long)ueuctc.gpdtll(567)).ToString(ueuctb.gpdtli(59892));
                // Because an early return skips every later relay, the final call in
                // LicenseValidationRelay17 runs only if all earlier tests fall through.
                if (ueuctc.gpdtll(7) > string.Concat(digits, ueuctb.gpdtli(59894)).ToArray().Count()) return ueuctc.gpdtll(0) != 0;
            }
            return LicenseValidationRelay07.Check(seed, key, product);
        }
    }
}
