using System;
using System.Linq;
using Iron.Ocr.Extensions;

namespace Iron.Ocr.Extensions
{
    internal static class CheckStep6
    {
        internal static void Continue(ulong seed, string text, pdcjtq context)
        {
            seed %= (ulong)pdckmw.xuucvq(394);
            if (seed < (ulong)pdckmw.xuucvq(395))
            {
                if (seed % (ulong)pdckmw.xuucvq(396) < (ulong)pdckmw.xuucvq(11)) seed ^= (ulong)pdckmw.xuucvq(397);
                // The hash is taken of the formatted residue, not of the text argument.
                int hash = (seed % (ulong)pdckmw.xuucvq(398)).ToString(pdckmv.xuucvn(7835)).GetHashCode();
                if ((hash.ToString() + pdckmv.xuucvn(7857)).ToArray().Count() < pdckmw.xuucvq(7)) return;
            }
            CheckStep7.Continue(seed, text, context);
        }
    }
}
