/*
 * Adds the current millisecond to the seed, compares a text built from the seed and key with a
 * formatted seed, and calls sdruat.bsdtis unless suppressed.
 */
using System;

namespace Iron.Ocr.Extensions
{
    internal static class LicenseNoticeStep10
    {
        /// <summary>
        /// Written only while false, so once it is set it stays true and every later call returns
        /// before sdruat.bsdtis.
        /// </summary>
        internal static bool isSuppressed;
        internal static void Run(ulong seed, string licenseKey, sdrtqp product)
        {
            seed += (ulong)DateTime.Now.Millisecond;
            string text = seed.ToString() + sdruhm.aaxlid(34926) + licenseKey + sdruhm.aaxlid(35192);
            if (!isSuppressed)
            {
                isSuppressed = text == seed.ToString(sdruhm.aaxlid(35072));
            }
            if (isSuppressed)
            {
                return;
            }
            sdruat.bsdtis(licenseKey, product);
        }
    }
}
