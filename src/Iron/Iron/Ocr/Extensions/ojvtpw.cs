/*
 * Another link in the chain; each link transforms only the seed, while text and context are
 * forwarded unchanged, here to ojvtpx.whugct.
 */
using System;
using System.Linq;
namespace Iron.Ocr.Extensions
{
    internal static class ojvtpw
    {
        internal static bool lwdfyv(System.UInt64 seed, System.String text, ojvtgd context)
        {
            seed %= (UInt64)ojvtzi.wdvcwd(1058);
            // Converting to decimal holds any ulong exactly; only seeds below this bound reach the
            // XOR and the length check.
            if ((decimal)seed < ojvtzi.wdvcwd(111))
            {
                if ((seed %  (UInt64)ojvtzi.wdvcwd(56)) <  (UInt64)ojvtzi.wdvcwd(1059))
                {
                    seed  ^=  (UInt64)ojvtzi.wdvcwd(1060);
                }
                var digits =  (seed % (UInt64)ojvtzi.wdvcwd(1061)).ToString(ojvtzh.wdvcvz(48561));
                if (string.Concat(digits, ojvtzh.wdvcvz(48565)).ToArray().Count() < ojvtzi.wdvcwd(6))
                    return ojvtzi.wdvcwd(0) != 0;
            }
            return ojvtpx.whugct(seed, text, context);
        }
    }
}
