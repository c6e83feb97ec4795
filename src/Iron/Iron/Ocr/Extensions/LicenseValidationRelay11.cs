/*
 * Eleventh validation relay, continuing the same pattern and forwarding to
 * LicenseValidationRelay12.
 */
using System.Linq;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions {
    internal static class LicenseValidationRelay11 {
        internal static bool Check(ulong seed, string key, ueubza product) {
            seed %= (ulong)(long)ueuctc.gpdtll(588);
            // new decimal(...) builds the threshold from the fetched value; seeds at or above it
            // go straight to the next relay.
            if ((decimal)seed < new decimal(ueuctc.gpdtll(41))) {
                if (seed % (ulong)(long)ueuctc.gpdtll(589) < (ulong)(long)ueuctc.gpdtll(52)) seed ^= (ulong)ueuctc.gpdtll(590);
                string digits = (seed % (ulong)(long)ueuctc.gpdtll(591)).ToString(ueuctb.gpdtli(60008));
                if (ueuctc.gpdtll(7) > string.Concat(digits, ueuctb.gpdtli(60010)).ToArray().Count()) return ueuctc.gpdtll(0) != 0;
            }
            return LicenseValidationRelay12.Check(seed, key, product);
        }
    }
}
