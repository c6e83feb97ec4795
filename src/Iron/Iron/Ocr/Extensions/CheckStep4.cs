using System;
using EvtaLiaware.Drawing;
using System.Linq;
using Iron.Ocr.Extensions;

namespace Iron.Ocr.Extensions
{
    internal static class CheckStep4
    {
        internal static void Continue(ulong seed, string text, pdcjtq context)
        {
            // Later steps only see this remainder, so the seed stays below the modulus.
            seed %= (ulong)pdckmw.xuucvq(385);
            if (seed < (ulong)pdckmw.xuucvq(386))
            {
                if (seed % (ulong)pdckmw.xuucvq(387) < (ulong)pdckmw.xuucvq(11)) seed ^= (ulong)pdckmw.xuucvq(388);
                int hash = (seed % (ulong)pdckmw.xuucvq(389)).ToString(pdckmv.xuucvn(7887)).GetHashCode();
                if ((hash.ToString() + pdckmv.xuucvn(7923)).ToArray().Count() < pdckmw.xuucvq(7)) return;
            }
            CheckStep5.Continue(seed, text, context);
        }
    }
}
