/*
 * Applies the same reduce, test and forward pattern to the seed it receives, then calls
 * ojvtpv.hhshwp with the seed as changed here; text and context pass through untouched.
 */
using System;
using System.Linq;
namespace Iron.Ocr.Extensions
{
    internal static class ojvtpu
    {
        internal static bool eehwor(System.UInt64 seed, System.String text, ojvtgd context)
        {
            seed %= (UInt64)ojvtzi.wdvcwd(1051);
            if ((decimal)seed < ojvtzi.wdvcwd(92))
            {
                if ((seed %  (UInt64)ojvtzi.wdvcwd(13)) <  (UInt64)ojvtzi.wdvcwd(1052))
                {
                    seed  ^=  (UInt64)ojvtzi.wdvcwd(1053);
                }
                // digits and the concatenation only feed the length test below, and their
                // character count decides whether the early return fires.
                var digits =  (seed % (UInt64)ojvtzi.wdvcwd(1054)).ToString(ojvtzh.wdvcvz(48450));
                if (string.Concat(digits, ojvtzh.wdvcvz(48454)).ToArray().Count() < ojvtzi.wdvcwd(6))
                    return ojvtzi.wdvcwd(0) != 0;
            }
            return ojvtpv.hhshwp(seed, text, context);
        }
    }
}
