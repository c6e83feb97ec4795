/*
 * Applies one seed-reduction stage. It returns early when a formatted remainder is short enough,
 * and otherwise forwards to tlpzzl.rfnlky.
 */
using EvtaLiaware.Licenses;
using EvtaLiaware.Licenses.Exceptions;
using System.Linq;
using System;

namespace IronOcr.Assets.Extensions
{
    internal static class tlpzzk
    {
        internal static bool klwouu(ulong seed, string key)
        {
            seed = seed % (ulong)tlqbmv.cxgscu(2820);
            // A ulong always fits exactly in a decimal, so this behaves as an integer comparison.
            if ((decimal)seed < new decimal(tlqbmv.cxgscu(2036)))
            {
                ulong remainder = seed % (ulong)tlqbmv.cxgscu(2599);
                long limit = tlqbmv.cxgscu(80);
                if (remainder < (ulong)limit)
                    seed ^= (ulong)tlqbmv.cxgscu(2821);
                ulong check = seed % (ulong)tlqbmv.cxgscu(2822);
                // The chain stops here when the length of check's text plus the suffix falls below
                // the looked-up bound.
                if (string.Concat(check.ToString(tlqbmy.cxgscu("", 60376)), tlqbmy.cxgscu("", 62191)).ToArray().Count() < tlqbmv.cxgscu(5))
                    return tlqbmv.cxgscu(1) != 0;
            }
            return tlpzzl.rfnlky(seed, key);
        }
    }
}
