/*
 * Last report step: mixes the current millisecond (0–999) into the seed, may set a static flag,
 * and calls ueucje.bgxjxy with key and product unless that flag is set.
 */
using System;
using System.Resources;

namespace Iron.Ocr.Extensions {
    internal static class LicenseReportRelay12 {
        /// <summary>
        /// Once true it is never reset here, so later calls in the same process skip ueucje.bgxjxy.
        /// </summary>
        internal static bool skipped;
        internal static void Forward(ulong seed, string key, ueubza product) {
            seed += (ulong)DateTime.Now.Millisecond;
            string composite = seed + ueuctb.gpdtli(59547) + key + ueuctb.gpdtli(59749);
            if (!skipped) skipped = composite == seed.ToString(ueuctb.gpdtli(59754));
            if (skipped) return;
            ueucje.bgxjxy(key, product);
        }
    }
}
