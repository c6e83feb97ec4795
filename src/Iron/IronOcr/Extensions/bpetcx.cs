/*
 * Reduces the seed modulo a fetched value. A reduced seed under a fetched bound may be XORed, and
 * it ends the chain with a flag when its formatted remainder text is short. Otherwise the seed and
 * the key pass to bpetcy.xxpsyr.
 */
using System;
using EvtaLiaware.Licenses.Exceptions;
using System.Linq;
using EvtaLiaware.Licenses;


namespace IronOcr.Extensions
{
    internal static class bpetcx
    {
        internal static bool mlitto(ulong seed, string key)
        {
            seed %= (ulong)bpeusp.vskuhm(2592);
            if ((decimal)seed < new decimal(bpeusp.vskuhm(29)))
            {
                if (seed % (ulong)bpeusp.vskuhm(509) < (ulong)bpeusp.vskuhm(7))
                {
                    seed ^= (ulong)bpeusp.vskuhm(2593);
                }
                System.UInt64 remainder = seed % (ulong)bpeusp.vskuhm(2594);
                // Count walks the characters of the joined string, so this tests the combined
                // length of the two parts.
                if (string.Concat(remainder.ToString(bpeuss.vskuhw("", 59566)), bpeuss.vskuhw("", 62814)).ToArray().Count() < bpeusp.vskuhm(4))
                {
                    return (bpeusp.vskuhm(2) != 0);
                }
            }
            return bpetcy.xxpsyr(seed, key);
        }
    }

}
