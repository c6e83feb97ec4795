using System;
using System.Linq;
using Iron.Ocr.Extensions;

namespace Iron.Ocr.Extensions
{
    internal static class CheckStep5
    {
        internal static void Continue(ulong seed, string text, pdcjtq context)
        {
            seed %= (ulong)pdckmw.xuucvq(390);
            if (seed < (ulong)pdckmw.xuucvq(391))
            {
                if (seed % (ulong)pdckmw.xuucvq(392) < (ulong)pdckmw.xuucvq(22)) seed ^= (ulong)pdckmw.xuucvq(393);
                // The hash's decimal string plus a suffix is counted, and too few characters ends
                // the chain.
                int hash = (seed % (ulong)pdckmw.xuucvq(104)).ToString(pdckmv.xuucvn(7918)).GetHashCode();
                if ((hash.ToString() + pdckmv.xuucvn(7826)).ToArray().Count() < pdckmw.xuucvq(7)) return;
            }
            CheckStep6.Continue(seed, text, context);
        }
    }
}
