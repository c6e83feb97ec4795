/*
 * Second step of the chain: reduces the seed modulo a looked-up value, may XOR and format it, and
 * otherwise hands the reduced seed, text and context to ojvtpu.eehwor.
 */
using System;
using System.Linq;
namespace Iron.Ocr.Extensions
{
    internal static class ojvtpt
    {
        internal static bool xbuhjr(System.UInt64 seed, System.String text, ojvtgd context)
        {
            seed %= (UInt64)ojvtzi.wdvcwd(1047);
            if ((decimal)seed < ojvtzi.wdvcwd(10))
            {
                if ((seed %  (UInt64)ojvtzi.wdvcwd(1048)) <  (UInt64)ojvtzi.wdvcwd(57))
                {
                    // The XOR runs only when both conditions hold, so the seed forwarded below may
                    // differ from the plain remainder.
                    seed  ^=  (UInt64)ojvtzi.wdvcwd(1049);
                }
                var digits =  (seed % (UInt64)ojvtzi.wdvcwd(1050)).ToString(ojvtzh.wdvcvz(48427));
                if (string.Concat(digits, ojvtzh.wdvcvz(48431)).ToArray().Count() < ojvtzi.wdvcwd(6))
                    return ojvtzi.wdvcwd(0) != 0;
            }
            return ojvtpu.eehwor(seed, text, context);
        }
    }
}
