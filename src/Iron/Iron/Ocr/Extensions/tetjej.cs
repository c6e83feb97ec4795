/*
 * Ends the chain by adding the current millisecond to seed and possibly latching isMatched, then
 * returns ahrtge(1) != 0 or defers to tetjek.clftlk.
 */
using System;

namespace Iron.Ocr.Extensions {
    internal static class tetjej {
        /// <summary>
        /// This flag is static and is not reset in this class, so once it is true it stays true for
        /// later calls.
        /// </summary>
        internal static bool isMatched;

        internal static bool yrsafu(ulong seed, string key, tetiug context) {
            // Millisecond adds a value from 0 to 999, so repeated calls with the same input can
            // differ.
            seed += (ulong)DateTime.Now.Millisecond;
            string combined = seed.ToString() + string.Format(tetjmi.ahrtgb(15021), key, seed.GetHashCode());
            if (!tetjej.isMatched) {
                tetjej.isMatched = combined == seed.ToString(tetjmi.ahrtgb(14683));
            }
            if (tetjej.isMatched)
            {
                string formatted = string.Format(tetjmi.ahrtgb(14599), seed.GetHashCode());
                formatted.Substring(tetjmj.ahrtge(0), formatted.Length - (int)(long)tetjmj.ahrtge(1));
                return tetjmj.ahrtge(1) != 0;
            }
            return tetjek.clftlk(key, context);
        }
    }
}
