/*
 * Reduces the seed modulo a fetched value. A reduced seed under a fetched bound may be XORed, and
 * it ends the chain with a flag when its formatted remainder text is short. Otherwise the seed and
 * the key pass to bpetct.plipbv.
 */
using System;
using EvtaLiaware.Licenses.Exceptions;
using System.Linq;
using EvtaLiaware.Licenses;

namespace IronOcr.Extensions
{
    internal static class bpetcs
    {
        internal static bool gsblub(ulong seed, string key)
        {
            seed %= (ulong)bpeusp.vskuhm(2572);
            // Decimal holds any ulong or int exactly, so this compares the plain numeric values.
            if ((decimal)seed < new decimal(bpeusp.vskuhm(2573)))
            {
                if (seed % (ulong)bpeusp.vskuhm(209) < (ulong)bpeusp.vskuhm(2574))
                {
                    seed ^= (ulong)bpeusp.vskuhm(2575);
                }
                System.UInt64 remainder = seed % (ulong)bpeusp.vskuhm(2576);
                if (string.Concat(remainder.ToString(bpeuss.vskuhw("", 60687)), bpeuss.vskuhw("", 63317)).ToArray().Count() < bpeusp.vskuhm(4))
                {
                    return (bpeusp.vskuhm(2) != 0);
                }
            }
            return bpetct.plipbv(seed, key);
        }

    }

}
