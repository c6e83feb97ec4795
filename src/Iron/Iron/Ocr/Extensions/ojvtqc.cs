/*
 * Twelfth link: reduces the seed, may XOR it and test the length of its formatted digits, and
 * otherwise calls ojvtqd.qxpjyv with the resulting seed, text and context.
 */
using System;
using System.Linq;
namespace Iron.Ocr.Extensions
{
    internal static class ojvtqc
    {
        internal static bool kttbih(System.UInt64 seed, System.String text, ojvtgd context)
        {
            seed %= (UInt64)ojvtzi.wdvcwd(1082);
            if ((decimal)seed < ojvtzi.wdvcwd(118))
            {
                if ((seed %  (UInt64)ojvtzi.wdvcwd(1083)) <  (UInt64)ojvtzi.wdvcwd(1084))
                {
                    seed  ^=  (UInt64)ojvtzi.wdvcwd(1085);
                }
                var digits =  (seed % (UInt64)ojvtzi.wdvcwd(1086)).ToString(ojvtzh.wdvcvz(47746));
                if (string.Concat(digits, ojvtzh.wdvcvz(47785)).ToArray().Count() < ojvtzi.wdvcwd(6))
                    return ojvtzi.wdvcwd(0) != 0;
            }
            // The forwarded seed is this step's remainder, possibly XORed, not the value the
            // caller passed in.
            return ojvtqd.qxpjyv(seed, text, context);
        }
    }
}
