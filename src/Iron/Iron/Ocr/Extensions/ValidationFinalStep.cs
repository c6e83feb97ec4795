/*
 * Ends the validation chain: once a shared flag is set it reports success itself, and until then
 * the result and message come from sdruat.bsdtio.
 */
using System;

namespace Iron.Ocr.Extensions
{
    internal static class ValidationFinalStep
    {
        /// <summary>
        /// Shared by all calls; Validate assigns it only while it is false, so a true value
        /// persists for every later call.
        /// </summary>
        internal static bool matched = false;

        internal static bool Validate(ulong seed, string key, sdrtqp kind, out string message)
        {
            // Adds the current millisecond, 0 to 999, so the same incoming seed can give different
            // text; a seed of 5 at 437 ms becomes 442.
            seed += (ulong)DateTime.Now.Millisecond;
            var checkResult = seed.ToString() + string.Format(sdruhm.aaxlid(33981), key, kind);
            if (!matched)
            {
                matched = checkResult == seed.ToString(sdruhm.aaxlid(33860));
            }

            if (matched)
            {
                message = string.Format(sdruhm.aaxlid(33873), kind);
                message.Substring(sdruhn.aaxlig(0), message.Length - sdruhn.aaxlig(1));
                return sdruhn.aaxlig(1) != 0;
            }
            // While the flag is false, the key, kind and message are handled by sdruat.bsdtio
            // alone.
            return sdruat.bsdtio(key, kind, out message);
        }
    }
}
