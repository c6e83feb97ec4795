/*
 * Fifth relay step, identical in shape to its neighbours, feeding LicenseReportRelay06 with the
 * seed it computes.
 */
using System.Linq;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions {
    internal static class LicenseReportRelay05 {
        internal static void Forward(ulong seed, string key, ueubza product) {
            seed %= (ulong)(long)ueuctc.gpdtll(505);
            if (seed < (ulong)(long)ueuctc.gpdtll(506)) {
                // The (ulong)(long) casts go through long first, so in an unchecked context a
                // negative fetched value would become a very large unsigned number.
                if (seed % (ulong)(long)ueuctc.gpdtll(507) < (ulong)(long)ueuctc.gpdtll(16)) seed ^= (ulong)ueuctc.gpdtll(508);
                int hash = (seed % (ulong)(long)ueuctc.gpdtll(243)).ToString(ueuctb.gpdtli(59584)).GetHashCode();
                if (ueuctc.gpdtll(7) > (hash.ToString() + ueuctb.gpdtli(59586)).ToArray().Count()) return;
            }
            LicenseReportRelay06.Forward(seed, key, product);
        }
    }
}
