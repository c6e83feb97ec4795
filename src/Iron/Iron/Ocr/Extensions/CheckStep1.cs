/*
 * First link of an eight-step chain: reduces the seed, may alter it, and either returns early or
 * forwards it with text and context to CheckStep2.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using Iron.Ocr.Extensions;

namespace Iron.Ocr.Extensions
{
    internal static class CheckStep1
    {
        internal static void Continue(ulong seed, string text, pdcjtq context)
        {
            seed %= (ulong)pdckmw.xuucvq(370);
            if (seed < (ulong)pdckmw.xuucvq(371))
            {
                if (seed % (ulong)pdckmw.xuucvq(372) < (ulong)pdckmw.xuucvq(131)) seed ^= (ulong)pdckmw.xuucvq(373);
                int hash = (seed % (ulong)pdckmw.xuucvq(374)).ToString(pdckmv.xuucvn(286)).GetHashCode();
                // Returning here ends the whole chain, so no later step runs.
                if ((hash.ToString() + pdckmv.xuucvn(258)).ToArray().Count() < pdckmw.xuucvq(7)) return;
            }
            CheckStep2.Continue(seed, text, context);
        }
    }
}
