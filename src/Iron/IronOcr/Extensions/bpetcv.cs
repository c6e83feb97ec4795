/*
 * Reduces the seed modulo a fetched value. A reduced seed under a fetched bound may be XORed, and
 * it ends the chain with a flag when its formatted remainder text is short. Otherwise the seed and
 * the key pass to bpetcw.fhjvfw.
 */
using System;
using EvtaLiaware.Licenses.Exceptions;
using System.Linq;
using EvtaLiaware.Licenses;


namespace IronOcr.Extensions
{
    internal static class bpetcv
    {
        internal static bool xaeebv(ulong seed, string key)
        {
            seed %= (ulong)bpeusp.vskuhm(2584);
            if ((decimal)seed < new decimal(bpeusp.vskuhm(136)))
            {
                if (seed % (ulong)bpeusp.vskuhm(2585) < (ulong)bpeusp.vskuhm(145))
                {
                    seed ^= (ulong)bpeusp.vskuhm(2586);
                }
                System.UInt64 remainder = seed % (ulong)bpeusp.vskuhm(2587);
                // Count walks the characters of the joined string, so this tests the combined
                // length of the two parts.
                if (string.Concat(remainder.ToString(bpeuss.vskuhw("", 58554)), bpeuss.vskuhw("", 57772)).ToArray().Count() < bpeusp.vskuhm(4))
                {
                    return (bpeusp.vskuhm(2) != 0);
                }
            }
            return bpetcw.fhjvfw(seed, key);
        }

    }

}
