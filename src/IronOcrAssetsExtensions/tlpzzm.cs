/*
 * Applies one seed-reduction stage of the chain. It stops with a constant-based result or passes
 * the seed on to tlpzzn.jufrsb.
 */
using EvtaLiaware.Licenses;
using EvtaLiaware.Licenses.Exceptions;
using System.Linq;
using System;

namespace IronOcr.Assets.Extensions
{
    internal static class tlpzzm
    {
        internal static bool jqxbcu(ulong seed, string key)
        {
            seed = seed % (ulong)tlqbmv.cxgscu(2826);
            // Converting ulong to decimal is exact, so this compares integers.
            if ((decimal)seed < new decimal(tlqbmv.cxgscu(112)))
            {
                ulong remainder = seed % (ulong)tlqbmv.cxgscu(2221);
                long limit = tlqbmv.cxgscu(2827);
                if (remainder < (ulong)limit)
                    seed ^= (ulong)tlqbmv.cxgscu(2828);
                ulong check = seed % (ulong)tlqbmv.cxgscu(2829);
                // If the concatenated text is shorter than the looked-up bound, the chain ends
                // here with a constant-based bool.
                if (string.Concat(check.ToString(tlqbmy.cxgscu("", 59833)), tlqbmy.cxgscu("", 57862)).ToArray().Count() < tlqbmv.cxgscu(5))
                    return tlqbmv.cxgscu(1) != 0;
            }
            return tlpzzn.jufrsb(seed, key);
        }
    }
}
