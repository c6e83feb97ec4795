/*
 * Applies one seed-reduction stage. It returns early on a short formatted remainder and otherwise
 * hands the seed to tlpzzo.lkoywv.
 */
using EvtaLiaware.Licenses;
using EvtaLiaware.Licenses.Exceptions;
using System.Linq;
using System;

namespace IronOcr.Assets.Extensions
{
    internal static class tlpzzn
    {
        internal static bool jufrsb(ulong seed, string key)
        {
            seed = seed % (ulong)tlqbmv.cxgscu(2830);
            // A decimal holds any ulong exactly, so this test is a plain integer comparison.
            if ((decimal)seed < new decimal(tlqbmv.cxgscu(192)))
            {
                ulong remainder = seed % (ulong)tlqbmv.cxgscu(2831);
                long limit = tlqbmv.cxgscu(2832);
                if (remainder < (ulong)limit)
                    seed ^= (ulong)tlqbmv.cxgscu(2833);
                ulong check = seed % (ulong)tlqbmv.cxgscu(2834);
                // The char count of the concatenation against a looked-up bound chooses between
                // returning and forwarding.
                if (string.Concat(check.ToString(tlqbmy.cxgscu("", 61281)), tlqbmy.cxgscu("", 59350)).ToArray().Count() < tlqbmv.cxgscu(5))
                    return tlqbmv.cxgscu(1) != 0;
            }
            return tlpzzo.lkoywv(seed, key);
        }
    }
}
