using System;
using System.Linq;
using Iron.Ocr.Extensions;

namespace Iron.Ocr.Extensions
{
    internal static class CheckStep8
    {
        internal static void Continue(ulong seed, string text, pdcjtq context)
        {
            seed %= (ulong)pdckmw.xuucvq(402);
            if (seed < (ulong)pdckmw.xuucvq(403))
            {
                if (seed % (ulong)pdckmw.xuucvq(404) < (ulong)pdckmw.xuucvq(7)) seed ^= (ulong)pdckmw.xuucvq(405);
                int hash = (seed % (ulong)pdckmw.xuucvq(406)).ToString(pdckmv.xuucvn(7775)).GetHashCode();
                if ((hash.ToString() + pdckmv.xuucvn(7747)).ToArray().Count() < pdckmw.xuucvq(7)) return;
            }
            // Reached only if every one of the eight steps got past its early-return test.
            pdcjxd.rxdaph(seed, text, context);
        }
    }
}
