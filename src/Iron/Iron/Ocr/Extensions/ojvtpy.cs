/*
 * Same reduce-and-forward step with its own lookup keys, handing the seed, text and context to
 * ojvtpz.ypkhtk.
 */
using System;
using System.Linq;
namespace Iron.Ocr.Extensions
{
    internal static class ojvtpy
    {
        internal static bool yfmwdb(System.UInt64 seed, System.String text, ojvtgd context)
        {
            seed %= (UInt64)ojvtzi.wdvcwd(1066);
            if ((decimal)seed < ojvtzi.wdvcwd(1067))
            {
                if ((seed %  (UInt64)ojvtzi.wdvcwd(120)) <  (UInt64)ojvtzi.wdvcwd(1068))
                {
                    seed  ^=  (UInt64)ojvtzi.wdvcwd(1069);
                }
                // ToString takes its format string from ojvtzh.wdvcvz; the result is joined with
                // another looked-up string, and the characters are counted against the lookup for
                // 6.
                var digits =  (seed % (UInt64)ojvtzi.wdvcwd(1070)).ToString(ojvtzh.wdvcvz(48625));
                if (string.Concat(digits, ojvtzh.wdvcvz(47632)).ToArray().Count() < ojvtzi.wdvcwd(6))
                    return ojvtzi.wdvcwd(0) != 0;
            }
            return ojvtpz.ypkhtk(seed, text, context);
        }
    }
}
