/*
 * Steps the seed once in a chain of similar stages. It either returns a constant-based result or
 * passes the possibly altered seed to tlpzzj.wsbyat.
 */
using EvtaLiaware.Licenses;
using EvtaLiaware.Licenses.Exceptions;
using System.Linq;
using System;

namespace IronOcr.Assets.Extensions
{
    internal static class tlpzzi
    {
        internal static bool tmlqvy(ulong seed, string key)
        {
            seed = seed % (ulong)tlqbmv.cxgscu(2814);
            // Converting ulong to decimal is exact, so this is a plain integer comparison.
            if ((decimal)seed < new decimal(tlqbmv.cxgscu(120)))
            {
                ulong remainder = seed % (ulong)tlqbmv.cxgscu(2313);
                long limit = tlqbmv.cxgscu(116);
                if (remainder < (ulong)limit)
                    seed ^= (ulong)tlqbmv.cxgscu(2815);
                ulong check = seed % (ulong)tlqbmv.cxgscu(2816);
                // The char count of check's text plus a suffix decides whether the chain stops
                // here.
                if (string.Concat(check.ToString(tlqbmy.cxgscu("", 58886)), tlqbmy.cxgscu("", 60559)).ToArray().Count() < tlqbmv.cxgscu(5))
                    return tlqbmv.cxgscu(1) != 0;
            }
            return tlpzzj.wsbyat(seed, key);
        }
    }
}
