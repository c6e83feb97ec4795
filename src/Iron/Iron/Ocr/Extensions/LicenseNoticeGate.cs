/*
 * Ends the notice chain. It adds the current millisecond, 0 to 999, to the seed and calls
 * ueucje.bgxjxz unless a static latch is set.
 */
using System;
namespace Iron.Ocr.Extensions
{
    internal static class LicenseNoticeGate
    {
        /// <summary>
        /// Once this field is set to true, nothing here resets it, so every later Notify in the
        /// process returns before calling ueucje.bgxjxz.
        /// </summary>
        internal static bool suppressed;
        internal static void Notify(ulong seed, string licenseKey, ueubza product)
        {
            seed += (ulong)DateTime.Now.Millisecond;
            string composed = seed.ToString() + ueuctb.gpdtli(59352) + licenseKey + ueuctb.gpdtli(59324);
            if (!suppressed)
                suppressed = composed == seed.ToString(ueuctb.gpdtli(59269));
            if (suppressed)
                return;
            ueucje.bgxjxz(licenseKey, product);
        }
    }
}
