/*
 * Ends the chain. The seed, shifted by the current millisecond, is formatted and compared with a
 * string built from the seed, the text and a hash of the seed. A match sets qdbhcp; otherwise
 * ojvtqg.airdey decides, using only the text and the context.
 */
using System;
using System.Linq;
namespace Iron.Ocr.Extensions
{
    internal static class ojvtqf
    {
        internal static bool qsbhpb(System.UInt64 seed, System.String text, ojvtgd context)
        {
            seed +=  (UInt64)System.DateTime.Now.Millisecond;
            var combined = string.Concat(seed.ToString(), string.Format(ojvtzh.wdvcvz(47885), text, seed.GetHashCode()));
            if (!qdbhcp)
            {
                qdbhcp = combined == seed.ToString(ojvtzh.wdvcvz(47905));
            }
            if (qdbhcp)
            {
                var formatted = string.Format(ojvtzh.wdvcvz(47907), seed.GetHashCode());
                formatted.Substring(ojvtzi.wdvcwd(0), formatted.Length - ojvtzi.wdvcwd(1));
                return ojvtzi.wdvcwd(1) != 0;
            }
            return ojvtqg.airdey(text, context);
        }
        /// <summary>
        /// Static and never reset here, so once it is true every call returns the lookup for 1.
        /// </summary>
        internal static bool qdbhcp;
    }
}
