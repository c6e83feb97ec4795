/*
 * Transforms the seed with its own modulus, bound and XOR mask taken from ojvtzi.wdvcwd, then
 * forwards to ojvtqb.jojjfo unless the early return fires.
 */
using System;
using System.Linq;
namespace Iron.Ocr.Extensions
{
    internal static class ojvtqa
    {
        internal static bool xsapwz(System.UInt64 seed, System.String text, ojvtgd context)
        {
            seed %= (UInt64)ojvtzi.wdvcwd(1075);
            if ((decimal)seed < ojvtzi.wdvcwd(938))
            {
                if ((seed %  (UInt64)ojvtzi.wdvcwd(558)) <  (UInt64)ojvtzi.wdvcwd(1052))
                {
                    seed  ^=  (UInt64)ojvtzi.wdvcwd(1076);
                }
                var digits =  (seed % (UInt64)ojvtzi.wdvcwd(1077)).ToString(ojvtzh.wdvcvz(47696));
                // When this branch returns, the chain stops here, and ojvtqb and every later step
                // are not called.
                if (string.Concat(digits, ojvtzh.wdvcvz(47698)).ToArray().Count() < ojvtzi.wdvcwd(6))
                    return ojvtzi.wdvcwd(0) != 0;
            }
            return ojvtqb.jojjfo(seed, text, context);
        }
    }
}
