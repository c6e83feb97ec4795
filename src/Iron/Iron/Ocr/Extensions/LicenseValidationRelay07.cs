/*
 * Seventh validation relay, passing the reduced and possibly XOR-ed seed to
 * LicenseValidationRelay08 when it does not answer itself.
 */
using System.Linq;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions {
    internal static class LicenseValidationRelay07 {
        internal static bool Check(ulong seed, string key, ueubza product) {
            seed %= (ulong)(long)ueuctc.gpdtll(568);
            // The threshold here is fetched from the same index, 551, as in
            // LicenseValidationRelay03, while the modulus differs.
            if ((decimal)seed < new decimal(ueuctc.gpdtll(551))) {
                if (seed % (ulong)(long)ueuctc.gpdtll(569) < (ulong)(long)ueuctc.gpdtll(570)) seed ^= (ulong)ueuctc.gpdtll(571);
                string digits = (seed % (ulong)(long)ueuctc.gpdtll(572)).ToString(ueuctb.gpdtli(59853));
                if (ueuctc.gpdtll(7) > string.Concat(digits, ueuctb.gpdtli(59855)).ToArray().Count()) return ueuctc.gpdtll(0) != 0;
            }
            return LicenseValidationRelay08.Check(seed, key, product);
        }
    }
}
