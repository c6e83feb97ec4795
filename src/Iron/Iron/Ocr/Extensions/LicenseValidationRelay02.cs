/*
 * Second validation relay: same modulo, decimal comparison, guarded XOR and length test with its
 * own indices, else returning LicenseValidationRelay03's answer.
 */
using System.Linq;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions {
    internal static class LicenseValidationRelay02 {
        internal static bool Check(ulong seed, string key, ueubza product) {
            seed %= (ulong)(long)ueuctc.gpdtll(544);
            // The comparison is done in decimal, which holds every ulong exactly, so large seeds
            // compare without precision loss.
            if ((decimal)seed < new decimal(ueuctc.gpdtll(545))) {
                if (seed % (ulong)(long)ueuctc.gpdtll(546) < (ulong)(long)ueuctc.gpdtll(547)) seed ^= (ulong)ueuctc.gpdtll(548);
                string digits = (seed % (ulong)(long)ueuctc.gpdtll(549)).ToString(ueuctb.gpdtli(59721));
                if (ueuctc.gpdtll(7) > string.Concat(digits, ueuctb.gpdtli(59723)).ToArray().Count()) return ueuctc.gpdtll(0) != 0;
            }
            return LicenseValidationRelay03.Check(seed, key, product);
        }
    }
}
