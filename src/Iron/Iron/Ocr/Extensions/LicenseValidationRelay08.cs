/*
 * Eighth validation relay in the chain, deferring to LicenseValidationRelay09 after the usual
 * reduce, compare and XOR steps.
 */
using System.Linq;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions {
    internal static class LicenseValidationRelay08 {
        internal static bool Check(ulong seed, string key, ueubza product) {
            seed %= (ulong)(long)ueuctc.gpdtll(573);
            if ((decimal)seed < new decimal(ueuctc.gpdtll(574))) {
                // XOR can raise the seed above this step's modulus; the next relay reduces it
                // again with its own divisor.
                if (seed % (ulong)(long)ueuctc.gpdtll(575) < (ulong)(long)ueuctc.gpdtll(576)) seed ^= (ulong)ueuctc.gpdtll(577);
                string digits = (seed % (ulong)(long)ueuctc.gpdtll(578)).ToString(ueuctb.gpdtli(59814));
                if (ueuctc.gpdtll(7) > string.Concat(digits, ueuctb.gpdtli(59808)).ToArray().Count()) return ueuctc.gpdtll(0) != 0;
            }
            return LicenseValidationRelay09.Check(seed, key, product);
        }
    }
}
