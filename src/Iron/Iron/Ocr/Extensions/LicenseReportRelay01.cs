/*
 * Reduces a seed using ueuctc.gpdtll values, may XOR it, then either stops the chain or forwards
 * seed, key and product to LicenseReportRelay02.
 */
using System.Linq;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions {
    internal static class LicenseReportRelay01 {
        internal static void Forward(ulong seed, string key, ueubza product) {
            seed %= (ulong)(long)ueuctc.gpdtll(488);
            if (seed < (ulong)(long)ueuctc.gpdtll(489)) {
                if (seed % (ulong)(long)ueuctc.gpdtll(28) < (ulong)(long)ueuctc.gpdtll(37)) seed ^= (ulong)ueuctc.gpdtll(490);
                int hash = (seed % (ulong)(long)ueuctc.gpdtll(491)).ToString(ueuctb.gpdtli(59403)).GetHashCode();
                // The count is the hash's decimal text plus a suffix from ueuctb.gpdtli; if it is
                // below the value at index 7, nothing is forwarded.
                if (ueuctc.gpdtll(7) > (hash.ToString() + ueuctb.gpdtli(59413)).ToArray().Count()) return;
            }
            LicenseReportRelay02.Forward(seed, key, product);
        }
    }
}
