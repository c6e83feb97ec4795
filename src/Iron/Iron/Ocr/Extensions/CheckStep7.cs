using System;
using System.Linq;
using Iron.Ocr.Extensions;

namespace Iron.Ocr.Extensions
{
    internal static class CheckStep7
    {
        internal static void Continue(ulong seed, string text, pdcjtq context)
        {
            seed %= (ulong)pdckmw.xuucvq(399);
            if (seed < (ulong)pdckmw.xuucvq(400))
            {
                // Uses the same divisor as CheckStep4, with a different lower bound and XOR value.
                if (seed % (ulong)pdckmw.xuucvq(387) < (ulong)pdckmw.xuucvq(9)) seed ^= (ulong)pdckmw.xuucvq(401);
                int hash = (seed % (ulong)pdckmw.xuucvq(123)).ToString(pdckmv.xuucvn(7865)).GetHashCode();
                if ((hash.ToString() + pdckmv.xuucvn(7869)).ToArray().Count() < pdckmw.xuucvq(7)) return;
            }
            CheckStep8.Continue(seed, text, context);
        }
    }
}
