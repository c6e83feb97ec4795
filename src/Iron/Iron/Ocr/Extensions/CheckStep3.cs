using System;
using System.Linq;
using Org.BouncyCastle.Crypto.Digests;
using Iron.Ocr.Extensions;

namespace Iron.Ocr.Extensions
{
    internal static class CheckStep3
    {
        internal static void Continue(ulong seed, string text, pdcjtq context)
        {
            seed %= (ulong)pdckmw.xuucvq(380);
            // Seeds at or above this threshold skip the XOR and test and go straight on.
            if (seed < (ulong)pdckmw.xuucvq(381))
            {
                if (seed % (ulong)pdckmw.xuucvq(382) < (ulong)pdckmw.xuucvq(4)) seed ^= (ulong)pdckmw.xuucvq(383);
                int hash = (seed % (ulong)pdckmw.xuucvq(384)).ToString(pdckmv.xuucvn(296)).GetHashCode();
                if ((hash.ToString() + pdckmv.xuucvn(7878)).ToArray().Count() < pdckmw.xuucvq(7)) return;
            }
            CheckStep4.Continue(seed, text, context);
        }
    }
}
