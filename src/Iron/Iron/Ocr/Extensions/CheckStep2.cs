using System;
using System.Linq;
using System.Net.Http;
using Iron.Ocr.Extensions;

namespace Iron.Ocr.Extensions
{
    internal static class CheckStep2
    {
        internal static void Continue(ulong seed, string text, pdcjtq context)
        {
            seed %= (ulong)pdckmw.xuucvq(375);
            if (seed < (ulong)pdckmw.xuucvq(376))
            {
                // Only a seed whose residue is below the bound is XORed, and later steps see the
                // changed value.
                if (seed % (ulong)pdckmw.xuucvq(377) < (ulong)pdckmw.xuucvq(37)) seed ^= (ulong)pdckmw.xuucvq(378);
                int hash = (seed % (ulong)pdckmw.xuucvq(379)).ToString(pdckmv.xuucvn(291)).GetHashCode();
                if ((hash.ToString() + pdckmv.xuucvn(295)).ToArray().Count() < pdckmw.xuucvq(7)) return;
            }
            CheckStep3.Continue(seed, text, context);
        }
    }
}
