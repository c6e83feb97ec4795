/*
 * Last stage of the A chain. It adds the current millisecond to the seed and compares a
 * seed-plus-text string with a formatted seed. After a match it keeps returning a target message;
 * otherwise it defers to vjrtsa.oyaubc.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    static class CheckChainA12
    {
        /// <summary>
        /// Static, so once set true it holds for later calls and skips the comparison.
        /// </summary>
        internal static bool latched;
        internal static bool Evaluate(ulong seed, string text, vjrthw target, out string message)
        {
            seed += (ulong)(DateTime.Now.Millisecond);
            string combined = string.Concat(seed.ToString(), string.Format(vjruao.xybvff(44837), text, target));
            if (!latched)
                latched = combined == seed.ToString(vjruao.xybvff(44873));
            if (latched)
            {
                message = string.Format(vjruao.xybvff(44870),target);
                message.Substring(vjruap.xybvfi(0), message.Length - vjruap.xybvfi(1));
                return vjruap.xybvfi(1) != 0;
            }

            return vjrtsa.oyaubc(text, target, out message);
        }
    }
}
