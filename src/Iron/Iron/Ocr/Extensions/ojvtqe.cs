/*
 * Last seed-reducing step before ojvtqf.qsbhpb; the seed it forwards has gone through thirteen
 * rounds of modulo and optional XOR.
 */
using System;
using System.Linq;
namespace Iron.Ocr.Extensions
{
    internal static class ojvtqe
    {
        internal static bool gvmfri(System.UInt64 seed, System.String text, ojvtgd context)
        {
            seed %= (UInt64)ojvtzi.wdvcwd(1091);
            if ((decimal)seed < ojvtzi.wdvcwd(1092))
            {
                if ((seed %  (UInt64)ojvtzi.wdvcwd(809)) <  (UInt64)ojvtzi.wdvcwd(1093))
                {
                    seed  ^=  (UInt64)ojvtzi.wdvcwd(1094);
                }
                // Only the character count of the formatted digits plus a second string matters;
                // the strings themselves are then dropped.
                var digits =  (seed % (UInt64)ojvtzi.wdvcwd(1095)).ToString(ojvtzh.wdvcvz(47888));
                if (string.Concat(digits, ojvtzh.wdvcvz(47898)).ToArray().Count() < ojvtzi.wdvcwd(6))
                    return ojvtzi.wdvcwd(0) != 0;
            }
            return ojvtqf.qsbhpb(seed, text, context);
        }
    }
}
