/*
 * Reduces the seed modulo a fetched value. A reduced seed under a fetched bound may be XORed, and
 * it ends the chain with a flag when its formatted remainder text is short. Otherwise the seed and
 * the key pass to bpetco.xhfodz.
 */
using System;
using EvtaLiaware.Licenses.Exceptions;
using System.Linq;
using EvtaLiaware.Licenses;

namespace IronOcr.Extensions
{
    internal static class bpetcn
    {
        internal static bool kifhni(ulong seed, string key)
        {
            seed %= (ulong)bpeusp.vskuhm(2556);
            if ((decimal)seed < new decimal(bpeusp.vskuhm(232)))
            {
                if (seed % (ulong)bpeusp.vskuhm(2452) < (ulong)bpeusp.vskuhm(167))
                {
                    seed ^= (ulong)bpeusp.vskuhm(2557);
                }
                System.UInt64 remainder = seed % (ulong)bpeusp.vskuhm(2558);
                // Count walks the characters of the joined string, so this tests the combined
                // length of the two parts.
                if (string.Concat(remainder.ToString(bpeuss.vskuhw("", 59120)), bpeuss.vskuhw("", 57653)).ToArray().Count() < bpeusp.vskuhm(4))
                {
                    return (bpeusp.vskuhm(2) != 0);
                }
            }
            return bpetco.xhfodz(seed, key);
        }

    }

}
