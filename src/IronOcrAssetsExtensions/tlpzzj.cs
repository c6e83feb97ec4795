/*
 * Applies one seed-reduction step, then either returns a constant-based result or forwards the
 * seed, possibly XORed, to tlpzzk.klwouu.
 */
using EvtaLiaware.Licenses;
using EvtaLiaware.Licenses.Exceptions;
using System.Linq;
using System;

namespace IronOcr.Assets.Extensions
{
    internal static class tlpzzj
    {
        internal static bool wsbyat(ulong seed, string key)
        {
            seed = seed % (ulong)tlqbmv.cxgscu(2817);
            // The decimal cast of a ulong loses nothing, so this compares the reduced seed
            // exactly.
            if ((decimal)seed < new decimal(tlqbmv.cxgscu(1809)))
            {
                ulong remainder = seed % (ulong)tlqbmv.cxgscu(2293);
                long limit = tlqbmv.cxgscu(2573);
                if (remainder < (ulong)limit)
                    seed ^= (ulong)tlqbmv.cxgscu(2818);
                ulong check = seed % (ulong)tlqbmv.cxgscu(2819);
                // Counting the chars of the concatenated text decides between stopping and
                // forwarding.
                if (string.Concat(check.ToString(tlqbmy.cxgscu("", 58265)), tlqbmy.cxgscu("", 58347)).ToArray().Count() < tlqbmv.cxgscu(5))
                    return tlqbmv.cxgscu(1) != 0;
            }
            return tlpzzk.klwouu(seed, key);
        }
    }
}
