/*
 * Sixth relay step: reduce, compare, conditional XOR, hash and length check, then
 * LicenseReportRelay07 receives the seed.
 */
using System.Linq;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions {
    internal static class LicenseReportRelay06 {
        internal static void Forward(ulong seed, string key, ueubza product) {
            seed %= (ulong)(long)ueuctc.gpdtll(509);
            if (seed < (ulong)(long)ueuctc.gpdtll(510)) {
                if (seed % (ulong)(long)ueuctc.gpdtll(511) < (ulong)(long)ueuctc.gpdtll(40)) seed ^= (ulong)ueuctc.gpdtll(512);
                // Only seed modulo this divisor feeds the hash; the seed itself is forwarded, not
                // this remainder, so the next step reduces the full value again.
                int hash = (seed % (ulong)(long)ueuctc.gpdtll(513)).ToString(ueuctb.gpdtli(59606)).GetHashCode();
                if (ueuctc.gpdtll(7) > (hash.ToString() + ueuctb.gpdtli(59600)).ToArray().Count()) return;
            }
            LicenseReportRelay07.Forward(seed, key, product);
        }
    }
}
