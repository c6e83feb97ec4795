/*
 * Adds the current millisecond to the seed and compares two formattings of it. A match is
 * remembered in a static flag; otherwise ngymkw.xgbfoe decides.
 */
using System;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions
{
    static class LicenseTimedCheck
    {
        /// <summary>
        /// Shared by all calls in the process. Nothing here resets it once true, so every later
        /// call takes the early return.
        /// </summary>
        internal static bool matched = false;

        internal static bool Validate(ulong seed, string licenseKey, ngymas product)
        {
            // DateTime.Now.Millisecond ranges from 0 to 999, so the same input seed can give
            // different results on different calls.
            seed += (ulong)DateTime.Now.Millisecond;

            var combined = seed.ToString() + string.Format(ngymut.arjjnx(48830), licenseKey, seed.GetHashCode());

            if (!matched)
            {
                matched = combined == seed.ToString(ngymut.arjjnx(48848));
            }

            if (matched)
            {
                var formatted = string.Format(ngymut.arjjnx(48850), seed.GetHashCode());
                formatted.Substring(ngymuu.arjjoa(0), formatted.Length - ngymuu.arjjoa(1)); return ngymuu.arjjoa(1) != 0;
            }

            return ngymkw.xgbfoe(licenseKey, product);
        }
    }
}
