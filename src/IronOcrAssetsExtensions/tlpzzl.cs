/*
 * Applies one seed-reduction stage that either ends the chain with a constant-based result or
 * forwards to tlpzzm.jqxbcu.
 */
using EvtaLiaware.Licenses;
using EvtaLiaware.Licenses.Exceptions;
using System.Linq;
using System;

namespace IronOcr.Assets.Extensions
{
    internal static class tlpzzl
    {
        internal static bool rfnlky(ulong seed, string key)
        {
            seed = seed % (ulong)tlqbmv.cxgscu(161);
            // The ulong-to-decimal cast is exact, so no precision is lost in this comparison.
            if ((decimal)seed < new decimal(tlqbmv.cxgscu(122)))
            {
                ulong remainder = seed % (ulong)tlqbmv.cxgscu(2777);
                long limit = tlqbmv.cxgscu(2823);
                if (remainder < (ulong)limit)
                    seed ^= (ulong)tlqbmv.cxgscu(2824);
                ulong check = seed % (ulong)tlqbmv.cxgscu(2825);
                // The length of check's formatted text plus a suffix decides whether this method
                // returns or forwards.
                if (string.Concat(check.ToString(tlqbmy.cxgscu("", 62502)), tlqbmy.cxgscu("", 62759)).ToArray().Count() < tlqbmv.cxgscu(5))
                    return tlqbmv.cxgscu(1) != 0;
            }
            return tlpzzm.jqxbcu(seed, key);
        }
    }
}
