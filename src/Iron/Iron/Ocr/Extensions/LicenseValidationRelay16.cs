/*
 * Sixteenth validation relay, passing the updated seed to the last relay,
 * LicenseValidationRelay17, unless it returns first.
 */
using System.Linq;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions {
    internal static class LicenseValidationRelay16 {
        internal static bool Check(ulong seed, string key, ueubza product) {
            seed %= (ulong)(long)ueuctc.gpdtll(612);
            if ((decimal)seed < new decimal(ueuctc.gpdtll(613))) {
                if (seed % (ulong)(long)ueuctc.gpdtll(614) < (ulong)(long)ueuctc.gpdtll(77)) seed ^= (ulong)ueuctc.gpdtll(615);
                // The digits come from the seed modulo a separate divisor, so they can differ from
                // the seed that is forwarded.
                string digits = (seed % (ulong)(long)ueuctc.gpdtll(616)).ToString(ueuctb.gpdtli(60140));
                if (ueuctc.gpdtll(7) > string.Concat(digits, ueuctb.gpdtli(60142)).ToArray().Count()) return ueuctc.gpdtll(0) != 0;
            }
            return LicenseValidationRelay17.Check(seed, key, product);
        }
    }
}
