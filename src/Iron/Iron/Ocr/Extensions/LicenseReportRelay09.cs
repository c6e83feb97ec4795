/*
 * Ninth relay step with the same structure, handing seed, key and product to LicenseReportRelay10.
 */
using System.Linq;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions {
    internal static class LicenseReportRelay09 {
        internal static void Forward(ulong seed, string key, ueubza product) {
            seed %= (ulong)(long)ueuctc.gpdtll(524);
            if (seed < (ulong)(long)ueuctc.gpdtll(525)) {
                if (seed % (ulong)(long)ueuctc.gpdtll(526) < (ulong)(long)ueuctc.gpdtll(8)) seed ^= (ulong)ueuctc.gpdtll(527);
                int hash = (seed % (ulong)(long)ueuctc.gpdtll(82)).ToString(ueuctb.gpdtli(59581)).GetHashCode();
                // Returning here ends the whole report chain silently: no later relay, nor the
                // final call in LicenseReportRelay12, runs.
                if (ueuctc.gpdtll(7) > (hash.ToString() + ueuctb.gpdtli(59583)).ToArray().Count()) return;
            }
            LicenseReportRelay10.Forward(seed, key, product);
        }
    }
}
