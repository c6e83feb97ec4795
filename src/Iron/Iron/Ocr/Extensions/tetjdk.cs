/*
 * Ends the void chain. It mixes the current millisecond into the seed, compares a built string
 * with a formatted seed, and stores the outcome in a static flag before deciding whether to call
 * tetjek.clftlm.
 */
namespace Iron.Ocr.Extensions
{
    static class tetjdk
    {
        /// <summary>
        /// Once this flag is true, the method no longer reassigns it, so every later call returns
        /// without reaching tetjek.
        /// </summary>
        internal static bool djbrec;
        internal static void vnabcn(ulong seed, string licenseKey, tetiug product)
        {
            // Millisecond ranges from 0 to 999, so one incoming seed can lead to up to 1000
            // different values.
            seed += (ulong)System.DateTime.Now.Millisecond;
            var text = seed.ToString() + tetjmi.ahrtgb(15901) + licenseKey + tetjmi.ahrtgb(15903);
            if (!djbrec)
                djbrec = text == seed.ToString(tetjmi.ahrtgb(15904));

            if (djbrec)
                return;

            tetjek.clftlm(licenseKey, product);
        }
    }
}
