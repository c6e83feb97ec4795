/*
 * Continues the chain: the seed is taken modulo a looked-up value, tested against a bound,
 * possibly XORed, and passed with text and context to ojvtpw.lwdfyv unless the length test returns
 * first.
 */
using System;
using System.Linq;
namespace Iron.Ocr.Extensions
{
    internal static class ojvtpv
    {
        internal static bool hhshwp(System.UInt64 seed, System.String text, ojvtgd context)
        {
            // The remainder is kept even when the bound test fails, so the next step always
            // receives a reduced seed.
            seed %= (UInt64)ojvtzi.wdvcwd(1055);
            if ((decimal)seed < ojvtzi.wdvcwd(610))
            {
                if ((seed %  (UInt64)ojvtzi.wdvcwd(10)) <  (UInt64)ojvtzi.wdvcwd(22))
                {
                    seed  ^=  (UInt64)ojvtzi.wdvcwd(1056);
                }
                var digits =  (seed % (UInt64)ojvtzi.wdvcwd(1057)).ToString(ojvtzh.wdvcvz(48505));
                if (string.Concat(digits, ojvtzh.wdvcvz(48487)).ToArray().Count() < ojvtzi.wdvcwd(6))
                    return ojvtzi.wdvcwd(0) != 0;
            }
            return ojvtpw.lwdfyv(seed, text, context);
        }
    }
}
