/*
 * Reduces the seed once more and passes it to ojvtqc.kttbih; like every step before it, this step
 * only forwards text and context.
 */
using System;
using System.Linq;
namespace Iron.Ocr.Extensions
{
    internal static class ojvtqb
    {
        internal static bool jojjfo(System.UInt64 seed, System.String text, ojvtgd context)
        {
            // After this line the seed is below the looked-up modulus, until the XOR below may
            // change it.
            seed %= (UInt64)ojvtzi.wdvcwd(1078);
            if ((decimal)seed < ojvtzi.wdvcwd(1079))
            {
                if ((seed %  (UInt64)ojvtzi.wdvcwd(538)) <  (UInt64)ojvtzi.wdvcwd(606))
                {
                    seed  ^=  (UInt64)ojvtzi.wdvcwd(1080);
                }
                var digits =  (seed % (UInt64)ojvtzi.wdvcwd(1081)).ToString(ojvtzh.wdvcvz(47738));
                if (string.Concat(digits, ojvtzh.wdvcvz(47760)).ToArray().Count() < ojvtzi.wdvcwd(6))
                    return ojvtzi.wdvcwd(0) != 0;
            }
            return ojvtqc.kttbih(seed, text, context);
        }
    }
}
