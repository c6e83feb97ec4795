/*
 * Twelfth validation relay, reducing and maybe XOR-ing the seed before LicenseValidationRelay13
 * takes over.
 */
using System.Linq;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions {
    internal static class LicenseValidationRelay12 {
        internal static bool Check(ulong seed, string key, ueubza product) {
            seed %= (ulong)(long)ueuctc.gpdtll(592);
            if ((decimal)seed < new decimal(ueuctc.gpdtll(593))) {
                // The limit here comes from index 560, the same index that supplies
                // LicenseValidationRelay05's threshold.
                if (seed % (ulong)(long)ueuctc.gpdtll(594) < (ulong)(long)ueuctc.gpdtll(560)) seed ^= (ulong)ueuctc.gpdtll(595);
                string digits = (seed % (ulong)(long)ueuctc.gpdtll(596)).ToString(ueuctb.gpdtli(59969));
                if (ueuctc.gpdtll(7) > string.Concat(digits, ueuctb.gpdtli(59971)).ToArray().Count()) return ueuctc.gpdtll(0) != 0;
            }
            return LicenseValidationRelay13.Check(seed, key, product);
        }
    }
}
