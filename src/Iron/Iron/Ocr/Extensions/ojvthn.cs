/*
 * Chain stage that reduces and possibly masks the seed, then either fails with a message or
 * forwards the value to ojvtho.rbjykr. The string and ojvtgd arguments are passed through
 * unchanged.
 */
using System;
using System.Linq;
using Iron.Ocr.Extensions;

namespace Iron.Ocr.Extensions
{
    internal static class ojvthn
    {
        internal static bool tfiirb(ulong ywuhef, string ywuheg, ojvtgd ywuheh,
            out string ywuhei)
        {
            // A seed that lands at or above the bound after this modulus bypasses the early-out
            // completely.
            ywuhef %= (ulong)ojvtzi.wdvcwd(147);
            if (ywuhef < (ulong)ojvtzi.wdvcwd(148))
            {
                if (ywuhef % (ulong)ojvtzi.wdvcwd(62) < (ulong)ojvtzi.wdvcwd(14))
                {
                    ywuhef ^= (ulong)ojvtzi.wdvcwd(149);
                }
                var hash = (ywuhef % (ulong)ojvtzi.wdvcwd(150)).ToString(ojvtzh.wdvcvz(41546)).GetHashCode();
                if (new string((hash + ojvtzh.wdvcvz(41584)).ToArray()).Count() < ojvtzi.wdvcwd(6))
                {
                    // The message text is set only on this early-out; otherwise the next stage
                    // writes it.
                    ywuhei = string.Format(ojvtzh.wdvcvz(41591), ywuhef);
                    ywuhei.Substring(ojvtzi.wdvcwd(0),
                        ywuhei.Length - ojvtzi.wdvcwd(1));
                    return false;
                }
            }

            return ojvtho.rbjykr(ywuhef, ywuheg, ywuheh, out ywuhei);
        }
    }
}
