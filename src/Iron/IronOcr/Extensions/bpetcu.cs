/*
 * Reduces the seed modulo a fetched value. A reduced seed under a fetched bound may be XORed, and
 * it ends the chain with a flag when its formatted remainder text is short. Otherwise the seed and
 * the key pass to bpetcv.xaeebv.
 */
using System;
using EvtaLiaware.Licenses.Exceptions;
using System.Linq;
using EvtaLiaware.Licenses;


namespace IronOcr.Extensions
{
    internal static class bpetcu
    {
        internal static bool wbqcrw(ulong seed, string key)
        {
            seed %= (ulong)bpeusp.vskuhm(2580);
            // Decimal holds any ulong or int exactly, so this compares the plain numeric values.
            if ((decimal)seed < new decimal(bpeusp.vskuhm(150)))
            {
                if (seed % (ulong)bpeusp.vskuhm(2581) < (ulong)bpeusp.vskuhm(188))
                {
                    seed ^= (ulong)bpeusp.vskuhm(2582);
                }
                System.UInt64 remainder = seed % (ulong)bpeusp.vskuhm(2583);
                if (string.Concat(remainder.ToString(bpeuss.vskuhw("", 57370)), bpeuss.vskuhw("", 60794)).ToArray().Count() < bpeusp.vskuhm(4))
                {
                    return (bpeusp.vskuhm(2) != 0);
                }
            }
            return bpetcv.xaeebv(seed, key);
        }

    }

}
