/*
 * Reduces the seed modulo a fetched value. A reduced seed under a fetched bound may be XORed, and
 * it ends the chain with a flag when its formatted remainder text is short. Otherwise the seed and
 * the key pass to bpetcr.jmcqkw.
 */
using System;
using EvtaLiaware.Licenses.Exceptions;
using System.Linq;
using EvtaLiaware.Licenses;


namespace IronOcr.Extensions
{
    internal static class bpetcq
    {
        internal static bool ychpot(ulong seed, string key)
        {
            seed %= (ulong)bpeusp.vskuhm(2566);
            // Decimal holds any ulong or int exactly, so this compares the plain numeric values.
            if ((decimal)seed < new decimal(bpeusp.vskuhm(82)))
            {
                if (seed % (ulong)bpeusp.vskuhm(128) < (ulong)bpeusp.vskuhm(231))
                {
                    seed ^= (ulong)bpeusp.vskuhm(2567);
                }
                System.UInt64 remainder = seed % (ulong)bpeusp.vskuhm(2568);
                if (string.Concat(remainder.ToString(bpeuss.vskuhw("", 57619)), bpeuss.vskuhw("", 62422)).ToArray().Count() < bpeusp.vskuhm(4))
                {
                    return (bpeusp.vskuhm(2) != 0);
                }
            }
            return bpetcr.jmcqkw(seed, key);
        }

    }

}
