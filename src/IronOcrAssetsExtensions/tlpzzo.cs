/*
 * Applies one seed-reduction stage that ends with a constant-based result or forwards the seed to
 * tlpzzp.mxrpgs.
 */
using EvtaLiaware.Licenses;
using EvtaLiaware.Licenses.Exceptions;
using System.Linq;
using System;

namespace IronOcr.Assets.Extensions
{
    internal static class tlpzzo
    {
        internal static bool lkoywv(ulong seed, string key)
        {
            seed = seed % (ulong)tlqbmv.cxgscu(2835);
            // The decimal conversion of the ulong is exact, so this comparison is
            // integer-accurate.
            if ((decimal)seed < new decimal(tlqbmv.cxgscu(119)))
            {
                ulong remainder = seed % (ulong)tlqbmv.cxgscu(116);
                long limit = tlqbmv.cxgscu(78);
                if (remainder < (ulong)limit)
                    seed ^= (ulong)tlqbmv.cxgscu(2836);
                ulong check = seed % (ulong)tlqbmv.cxgscu(2837);
                // The chain stops here when the formatted check plus its suffix is shorter than
                // the bound.
                if (string.Concat(check.ToString(tlqbmy.cxgscu("", 63248)), tlqbmy.cxgscu("", 61839)).ToArray().Count() < tlqbmv.cxgscu(5))
                    return tlqbmv.cxgscu(1) != 0;
            }
            return tlpzzp.mxrpgs(seed, key);
        }
    }
}
