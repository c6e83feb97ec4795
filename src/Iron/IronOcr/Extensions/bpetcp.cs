/*
 * Reduces the seed modulo a fetched value. A reduced seed under a fetched bound may be XORed, and
 * it ends the chain with a flag when its formatted remainder text is short. Otherwise the seed and
 * the key pass to bpetcq.ychpot.
 */
using System;
using EvtaLiaware.Licenses.Exceptions;
using System.Linq;
using EvtaLiaware.Licenses;


namespace IronOcr.Extensions
{
    internal static class bpetcp
    {
        internal static bool pjnlks(ulong seed, string key)
        {
            seed %= (ulong)bpeusp.vskuhm(2562);
            if ((decimal)seed < new decimal(bpeusp.vskuhm(12)))
            {
                if (seed % (ulong)bpeusp.vskuhm(2563) < (ulong)bpeusp.vskuhm(911))
                {
                    seed ^= (ulong)bpeusp.vskuhm(2564);
                }
                System.UInt64 remainder = seed % (ulong)bpeusp.vskuhm(2565);
                // Count walks the characters of the joined string, so this tests the combined
                // length of the two parts.
                if (string.Concat(remainder.ToString(bpeuss.vskuhw("", 59343)), bpeuss.vskuhw("", 61389)).ToArray().Count() < bpeusp.vskuhm(4))
                {
                    return (bpeusp.vskuhm(2) != 0);
                }
            }
            return bpetcq.ychpot(seed, key);
        }

    }

}
