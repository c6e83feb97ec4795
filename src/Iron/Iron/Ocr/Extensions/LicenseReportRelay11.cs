/*
 * Eleventh and last uniform relay step; it applies the same checks and then hands the seed to
 * LicenseReportRelay12, which makes the final call.
 */
using System.Linq;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions {
    internal static class LicenseReportRelay11 {
        internal static void Forward(ulong seed, string key, ueubza product) {
            seed %= (ulong)(long)ueuctc.gpdtll(532);
            if (seed < (ulong)(long)ueuctc.gpdtll(533)) {
                if (seed % (ulong)(long)ueuctc.gpdtll(534) < (ulong)(long)ueuctc.gpdtll(40)) seed ^= (ulong)ueuctc.gpdtll(535);
                int hash = (seed % (ulong)(long)ueuctc.gpdtll(536)).ToString(ueuctb.gpdtli(59543)).GetHashCode();
                if (ueuctc.gpdtll(7) > (hash.ToString() + ueuctb.gpdtli(59537)).ToArray().Count()) return;
            }
            // key and product reach this point exactly as the first relay received them.
            LicenseReportRelay12.Forward(seed, key, product);
        }
    }
}
