/*
 * Ends the boolean validation chain. If its static flag is set, it returns the bool form of
 * aaxlig(1); otherwise it returns whatever sdruat.bsdtip decides for the key and product.
 */
using EvtaLiaware.Exceptions;
using System;
using Iron.Ocr.Extensions;

namespace Iron.Ocr.Extensions
{
    internal static class sdrtwh
    {
        #region LK

        /// <summary>
        /// This flag is static and shared by the whole process. Once a comparison sets it to true,
        /// every later icxcmi call skips sdruat.bsdtip.
        /// </summary>
        internal static bool bmxbpp = false;
        #endregion

        #region Elevated License Key validation

        internal static bool icxcmi(ulong seed, string licenseKey, sdrtqp product)
        {
            // Adds 0 to 999 from the wall clock, so the composite and the formatted seed vary from
            // call to call.
            seed += (ulong)DateTime.Now.Millisecond;

            var composite = seed.ToString() + string.Format(sdruhm.aaxlid(47467), licenseKey, (object)seed.GetHashCode());

            if (!bmxbpp)
            {
                bmxbpp = composite == seed.ToString(sdruhm.aaxlid(47477));
            }

            if (bmxbpp)
            {
                var formatted = string.Format(sdruhm.aaxlid(47475), (object)seed.GetHashCode());
                formatted = formatted.Substring(sdruhn.aaxlig(0), formatted.Length - sdruhn.aaxlig(1));
                return sdruhn.aaxlig(1) != 0;
            }

            return sdruat.bsdtip(licenseKey, product);
        }
        #endregion
    }
}
