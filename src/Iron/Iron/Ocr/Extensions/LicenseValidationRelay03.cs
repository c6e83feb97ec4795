/*
 * Third validation relay; its result is either the index-0 boolean or whatever
 * LicenseValidationRelay04 returns for the updated seed.
 */
using System.Linq;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions {
    internal static class LicenseValidationRelay03 {
        internal static bool Check(ulong seed, string key, ueubza product) {
            seed %= (ulong)(long)ueuctc.gpdtll(550);
            if ((decimal)seed < new decimal(ueuctc.gpdtll(551))) {
                if (seed % (ulong)(long)ueuctc.gpdtll(153) < (ulong)(long)ueuctc.gpdtll(108)) seed ^= (ulong)ueuctc.gpdtll(552);
                // Unlike the report chain, the digits are not hashed: only their length plus the
                // suffix's length is tested.
                string digits = (seed % (ulong)(long)ueuctc.gpdtll(553)).ToString(ueuctb.gpdtli(59682));
                if (ueuctc.gpdtll(7) > string.Concat(digits, ueuctb.gpdtli(59692)).ToArray().Count()) return ueuctc.gpdtll(0) != 0;
            }
            return LicenseValidationRelay04.Check(seed, key, product);
        }
    }
}
