/*
 * Reduces the incoming seed, may XOR and format it, and either returns the lookup for 0 as a
 * boolean or continues to ojvtpy.yfmwdb with the new seed.
 */
using System;
using System.Linq;
namespace Iron.Ocr.Extensions
{
    internal static class ojvtpx
    {
        internal static bool whugct(System.UInt64 seed, System.String text, ojvtgd context)
        {
            seed %= (UInt64)ojvtzi.wdvcwd(1062);
            if ((decimal)seed < ojvtzi.wdvcwd(62))
            {
                // Inner test on a second remainder; it reads seed without changing it, so only the
                // XOR on the next line alters the value.
                if ((seed %  (UInt64)ojvtzi.wdvcwd(1063)) <  (UInt64)ojvtzi.wdvcwd(54))
                {
                    seed  ^=  (UInt64)ojvtzi.wdvcwd(1064);
                }
                var digits =  (seed % (UInt64)ojvtzi.wdvcwd(1065)).ToString(ojvtzh.wdvcvz(48552));
                if (string.Concat(digits, ojvtzh.wdvcvz(48606)).ToArray().Count() < ojvtzi.wdvcwd(6))
                    return ojvtzi.wdvcwd(0) != 0;
            }
            return ojvtpy.yfmwdb(seed, text, context);
        }
    }
}
