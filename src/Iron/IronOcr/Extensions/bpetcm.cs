/*
 * Reduces the seed modulo a fetched value. A reduced seed under a fetched bound may be XORed, and
 * it ends the chain with a flag when its formatted remainder text is short. Otherwise the seed and
 * the key pass to bpetcn.kifhni.
 */
using System;
using EvtaLiaware.Licenses.Exceptions;
using System.Linq;
using EvtaLiaware.Licenses;

namespace IronOcr.Extensions
{
    internal static class bpetcm
    {
        internal static bool qvokos(ulong seed, string key)
        {
            seed %= (ulong)bpeusp.vskuhm(2552);
            // Decimal holds any ulong or int exactly, so this compares the plain numeric values.
            if ((decimal)seed < new decimal(bpeusp.vskuhm(54)))
            {
                if (seed % (ulong)bpeusp.vskuhm(52) < (ulong)bpeusp.vskuhm(2553))
                {
                    seed ^= (ulong)bpeusp.vskuhm(2554);
                }
                System.UInt64 remainder = seed % (ulong)bpeusp.vskuhm(2555);
                if (string.Concat(remainder.ToString(bpeuss.vskuhw("", 58051)), bpeuss.vskuhw("", 57863)).ToArray().Count() < bpeusp.vskuhm(4))
                {
                    return (bpeusp.vskuhm(2) != 0);
                }
            }
            return bpetcn.kifhni(seed, key);
        }

    }

}
