/*
 * Last validation relay: after the usual reduce, compare, XOR and length test, it returns whatever
 * ueucem.sqmihw gives for the seed, key and product.
 */
using System.Linq;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions {
    internal static class LicenseValidationRelay17 {
        internal static bool Check(ulong seed, string key, ueubza product) {
            seed %= (ulong)(long)ueuctc.gpdtll(617);
            if ((decimal)seed < new decimal(ueuctc.gpdtll(618))) {
                if (seed % (ulong)(long)ueuctc.gpdtll(619) < (ulong)(long)ueuctc.gpdtll(620)) seed ^= (ulong)ueuctc.gpdtll(621);
                string digits = (seed % (ulong)(long)ueuctc.gpdtll(622)).ToString(ueuctb.gpdtli(60101));
                if (ueuctc.gpdtll(7) > string.Concat(digits, ueuctb.gpdtli(60103)).ToArray().Count()) return ueuctc.gpdtll(0) != 0;
            }
            // Reached only when none of the seventeen relays returned early.
            return ueucem.sqmihw(seed, key, product);
        }
    }
}
