/*
 * Reduces the seed modulo a fetched value. A reduced seed under a fetched bound may be XORed, and
 * it ends the chain with a flag when its formatted remainder text is short. Otherwise the seed and
 * the key pass to bpetcu.wbqcrw.
 */
using System;
using EvtaLiaware.Licenses.Exceptions;
using System.Linq;
using EvtaLiaware.Licenses;


namespace IronOcr.Extensions
{
    internal static class bpetct
    {
        internal static bool plipbv(ulong seed, string key)
        {
            seed %= (ulong)bpeusp.vskuhm(2577);
            if ((decimal)seed < new decimal(bpeusp.vskuhm(88)))
            {
                if (seed % (ulong)bpeusp.vskuhm(74) < (ulong)bpeusp.vskuhm(1795))
                {
                    seed ^= (ulong)bpeusp.vskuhm(2578);
                }
                System.UInt64 remainder = seed % (ulong)bpeusp.vskuhm(2579);
                // Count walks the characters of the joined string, so this tests the combined
                // length of the two parts.
                if (string.Concat(remainder.ToString(bpeuss.vskuhw("", 63690)), bpeuss.vskuhw("", 60013)).ToArray().Count() < bpeusp.vskuhm(4))
                {
                    return (bpeusp.vskuhm(2) != 0);
                }
            }
            return bpetcu.wbqcrw(seed, key);
        }

    }

}
