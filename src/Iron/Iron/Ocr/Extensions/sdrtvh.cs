/*
 * Sends a license key and product through an arithmetic gate on the seed, and then into
 * sdrtvi.xitbew. xitbew either stops early because of a static flag or passes the key and product
 * to sdruat.bsdtir. Nothing is returned, so any effect or failure comes from the called code.
 */
using EvtaLiaware.Exceptions;
using System;
using Iron.Ocr.Extensions;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class sdrtvh
    {
        internal static void skgnlz(ulong seed, string licenseKey, sdrtqp product)
        {
#region Basic License Key validation
            seed %= (ulong)sdruhn.aaxlig(547);
            if (seed < (ulong)sdruhn.aaxlig(548))
            {
                // The XOR runs only when this inner remainder falls under the threshold, so the
                // seed passed on below may differ from the reduced one.
                if (seed % (ulong)sdruhn.aaxlig(549) < (ulong)sdruhn.aaxlig(29)) seed ^= (ulong)sdruhn.aaxlig(550);

                var hash = (seed % (ulong)sdruhn.aaxlig(551)).ToString(sdruhm.aaxlid(48692)).GetHashCode();

                // Counts the characters of the hash text plus a suffix; an int prints as 1 to 11
                // characters, for example -123456789 as 10.
                if ((hash.ToString() + sdruhm.aaxlid(49102)).ToArray().Count() < sdruhn.aaxlig(6))
                {
                    return;
                }
            }
#endregion
            sdrtvi.xitbew(seed, licenseKey, product);
        }
    }

    internal static class sdrtvi
    {
        #region RK

        /// <summary>
        /// This flag is static and shared by the whole process. Once set to true, nothing here
        /// resets it, so every later xitbew call returns before sdruat.bsdtir.
        /// </summary>
        internal static bool rdfcdf = false;
        #endregion

        internal static void xitbew(ulong seed, string licenseKey, sdrtqp product)
        {
            // Adds 0 to 999 depending on the wall clock, so the composite and the formatted seed
            // can differ between calls.
            seed += (ulong)DateTime.Now.Millisecond;

            var composite = seed.ToString() + sdruhm.aaxlid(49092) + licenseKey + sdruhm.aaxlid(49118);

            if (!rdfcdf)
            {
                rdfcdf = composite == seed.ToString(sdruhm.aaxlid(49109));
            }

            if (rdfcdf) return;

            sdruat.bsdtir(licenseKey, product);
        }
    }

}
