/*
 * Next stage of the chain, with its own modulus, bound and mask. It either returns false with a
 * message built from the reduced seed or hands the reduced value to ojvthn.tfiirb, so later stages
 * see this stage's changes.
 */
using System;
using System.Linq;
using Iron.Ocr.Extensions;

namespace Iron.Ocr.Extensions
{
    internal static class ojvthm
    {
        internal static bool cvcaly(ulong ywuhef, string ywuheg, ojvtgd ywuheh,
            out string ywuhei)
        {
            ywuhef %= (ulong)ojvtzi.wdvcwd(142);
            if (ywuhef < (ulong)ojvtzi.wdvcwd(143))
            {
                // The XOR applies only when the reduced seed's residue falls below the constant.
                // Either way, the new value is the one forwarded.
                if (ywuhef % (ulong)ojvtzi.wdvcwd(144) < (ulong)ojvtzi.wdvcwd(68))
                {
                    ywuhef ^= (ulong)ojvtzi.wdvcwd(145);
                }
                var hash = (ywuhef % (ulong)ojvtzi.wdvcwd(146)).ToString(ojvtzh.wdvcvz(41512)).GetHashCode();
                // Counts the characters of the hash code's text followed by a fixed suffix; a
                // negative hash adds one character for its sign.
                if (new string((hash + ojvtzh.wdvcvz(41518)).ToArray()).Count() < ojvtzi.wdvcwd(6))
                {
                    ywuhei = string.Format(ojvtzh.wdvcvz(41557), ywuhef);
                    ywuhei.Substring(ojvtzi.wdvcwd(0),
                        ywuhei.Length - ojvtzi.wdvcwd(1));
                    return false;
                }
            }

            return ojvthn.tfiirb(ywuhef, ywuheg, ywuheh, out ywuhei);
        }
    }
}
