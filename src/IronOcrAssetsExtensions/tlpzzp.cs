/*
 * Applies the last shown seed-reduction stage. It returns a constant-based result or forwards the
 * seed to tlpzzq.ymgvgd.
 */
using EvtaLiaware.Licenses;
using EvtaLiaware.Licenses.Exceptions;
using System.Linq;
using System;

namespace IronOcr.Assets.Extensions
{
    internal static class tlpzzp
    {
        internal static bool mxrpgs(ulong seed, string key)
        {
            seed = seed % (ulong)tlqbmv.cxgscu(2838);
            // Casting ulong to decimal is exact, so this compares integers.
            if ((decimal)seed < new decimal(tlqbmv.cxgscu(1357)))
            {
                ulong remainder = seed % (ulong)tlqbmv.cxgscu(2045);
                long limit = tlqbmv.cxgscu(176);
                if (remainder < (ulong)limit)
                    seed ^= (ulong)tlqbmv.cxgscu(2839);
                ulong check = seed % (ulong)tlqbmv.cxgscu(2840);
                // A short enough concatenation stops the chain with a constant-based bool.
                // Otherwise tlpzzq.ymgvgd decides.
                if (string.Concat(check.ToString(tlqbmy.cxgscu("", 57357)), tlqbmy.cxgscu("", 58529)).ToArray().Count() < tlqbmv.cxgscu(5))
                    return tlqbmv.cxgscu(1) != 0;
            }
            return tlpzzq.ymgvgd(seed, key);
        }
    }
}
