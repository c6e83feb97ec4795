/*
 * Fifteenth validation relay following the common steps and continuing to
 * LicenseValidationRelay16.
 */
using System.Linq;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions {
    internal static class LicenseValidationRelay15 {
        internal static bool Check(ulong seed, string key, ueubza product) {
            seed %= (ulong)(long)ueuctc.gpdtll(607);
            if ((decimal)seed < new decimal(ueuctc.gpdtll(608))) {
                // The XOR mask comes from its own index, 610, and is applied to the full seed, not
                // the remainder.
                if (seed % (ulong)(long)ueuctc.gpdtll(609) < (ulong)(long)ueuctc.gpdtll(87)) seed ^= (ulong)ueuctc.gpdtll(610);
                string digits = (seed % (ulong)(long)ueuctc.gpdtll(611)).ToString(ueuctb.gpdtli(59915));
                if (ueuctc.gpdtll(7) > string.Concat(digits, ueuctb.gpdtli(59925)).ToArray().Count()) return ueuctc.gpdtll(0) != 0;
            }
            return LicenseValidationRelay16.Check(seed, key, product);
        }
    }
}
