/*
 * Performs the same reduce, test and forward sequence with its own keys and passes on to
 * ojvtqe.gvmfri, the last step before the step that reads the clock.
 */
using System;
using System.Linq;
namespace Iron.Ocr.Extensions
{
    internal static class ojvtqd
    {
        internal static bool qxpjyv(System.UInt64 seed, System.String text, ojvtgd context)
        {
            seed %= (UInt64)ojvtzi.wdvcwd(1087);
            // Seeds at or above this bound skip the XOR and the length check and go straight to
            // the forward call.
            if ((decimal)seed < ojvtzi.wdvcwd(74))
            {
                if ((seed %  (UInt64)ojvtzi.wdvcwd(1088)) <  (UInt64)ojvtzi.wdvcwd(120))
                {
                    seed  ^=  (UInt64)ojvtzi.wdvcwd(1089);
                }
                var digits =  (seed % (UInt64)ojvtzi.wdvcwd(1090)).ToString(ojvtzh.wdvcvz(47835));
                if (string.Concat(digits, ojvtzh.wdvcvz(47819)).ToArray().Count() < ojvtzi.wdvcwd(6))
                    return ojvtzi.wdvcwd(0) != 0;
            }
            return ojvtqe.gvmfri(seed, text, context);
        }
    }
}
