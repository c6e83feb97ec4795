/*
 * Reduces the seed modulo a fetched value. A reduced seed under a fetched bound may be XORed, and
 * it ends the chain with a flag when its formatted remainder text is short. Otherwise the seed and
 * the key pass to bpetcs.gsblub.
 */
using System;
using EvtaLiaware.Licenses.Exceptions;
using System.Linq;
using EvtaLiaware.Licenses;


namespace IronOcr.Extensions
{
    internal static class bpetcr
    {
        internal static bool jmcqkw(ulong seed, string key)
        {
            seed %= (ulong)bpeusp.vskuhm(2569);
            if ((decimal)seed < new decimal(bpeusp.vskuhm(187)))
            {
                if (seed % (ulong)bpeusp.vskuhm(2299) < (ulong)bpeusp.vskuhm(145))
                {
                    seed ^= (ulong)bpeusp.vskuhm(2570);
                }
                System.UInt64 remainder = seed % (ulong)bpeusp.vskuhm(2571);
                // Count walks the characters of the joined string, so this tests the combined
                // length of the two parts.
                if (string.Concat(remainder.ToString(bpeuss.vskuhw("", 59190)), bpeuss.vskuhw("", 57914)).ToArray().Count() < bpeusp.vskuhm(4))
                {
                    return (bpeusp.vskuhm(2) != 0);
                }
            }
            return bpetcs.gsblub(seed, key);
        }

    }

}
