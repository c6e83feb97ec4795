/*
 * Entry step of a chain of static checks. Each step reduces a seed and either returns early or
 * passes the seed, text and context on; this one forwards to ojvtpt.xbuhjr.
 */
using System;
using System.Linq;
namespace Iron.Ocr.Extensions
{
    internal static class ojvtps
    {
        internal static bool fythvr(System.UInt64 seed, System.String text, ojvtgd context)
        {
            seed %= (UInt64)ojvtzi.wdvcwd(1043);
            if ((decimal)seed < ojvtzi.wdvcwd(543))
            {
                if ((seed %  (UInt64)ojvtzi.wdvcwd(567)) <  (UInt64)ojvtzi.wdvcwd(1044))
                {
                    seed  ^=  (UInt64)ojvtzi.wdvcwd(1045);
                }
                var digits =  (seed % (UInt64)ojvtzi.wdvcwd(1046)).ToString(ojvtzh.wdvcvz(48436));
                // Early exit: returns the lookup for 0 as a boolean and skips every later step of
                // the chain.
                if (string.Concat(digits, ojvtzh.wdvcvz(48441)).ToArray().Count() < ojvtzi.wdvcwd(6))
                    return ojvtzi.wdvcwd(0) != 0;
            }
            return ojvtpt.xbuhjr(seed, text, context);
        }
    }
}
