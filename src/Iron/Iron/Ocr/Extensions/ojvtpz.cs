/*
 * Eighth link of the chain that starts at ojvtps.fythvr; it shapes the seed the same way and
 * forwards to ojvtqa.xsapwz.
 */
using System;
using System.Linq;
namespace Iron.Ocr.Extensions
{
    internal static class ojvtpz
    {
        internal static bool ypkhtk(System.UInt64 seed, System.String text, ojvtgd context)
        {
            seed %= (UInt64)ojvtzi.wdvcwd(1071);
            if ((decimal)seed < ojvtzi.wdvcwd(577))
            {
                if ((seed %  (UInt64)ojvtzi.wdvcwd(1072)) <  (UInt64)ojvtzi.wdvcwd(566))
                {
                    seed  ^=  (UInt64)ojvtzi.wdvcwd(1073);
                }
                var digits =  (seed % (UInt64)ojvtzi.wdvcwd(1074)).ToString(ojvtzh.wdvcvz(47619));
                // ToArray().Count() gives the character count of the joined string, the same as
                // its Length; a result shorter than the bound returns early.
                if (string.Concat(digits, ojvtzh.wdvcvz(47678)).ToArray().Count() < ojvtzi.wdvcwd(6))
                    return ojvtzi.wdvcwd(0) != 0;
            }
            return ojvtqa.xsapwz(seed, text, context);
        }
    }
}
