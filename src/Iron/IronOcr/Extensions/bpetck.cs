/*
 * Reduces the seed modulo a fetched value. A reduced seed under a fetched bound may be XORed, and
 * it ends the chain with a flag when its formatted remainder text is short. Otherwise the seed and
 * the key pass to bpetcl.svamcu.
 */
using System;
using EvtaLiaware.Licenses.Exceptions;
using System.Linq;
using EvtaLiaware.Licenses;

namespace IronOcr.Extensions
{
    internal static class bpetck
    {
        internal static bool vhaigq(ulong seed, string key)
        {
            seed %= (ulong)bpeusp.vskuhm(2546);
            // Decimal holds any ulong or int exactly, so this compares the plain numeric values.
            if ((decimal)seed < new decimal(bpeusp.vskuhm(236)))
            {
                if (seed % (ulong)bpeusp.vskuhm(46) < (ulong)bpeusp.vskuhm(86))
                {
                    seed ^= (ulong)bpeusp.vskuhm(2547);
                }
                System.UInt64 remainder = seed % (ulong)bpeusp.vskuhm(2548);
                if (string.Concat(remainder.ToString(bpeuss.vskuhw("", 63298)), bpeuss.vskuhw("", 57414)).ToArray().Count() < bpeusp.vskuhm(4))
                {
                    return (bpeusp.vskuhm(2) != 0);
                }
            }
            return bpetcl.svamcu(seed, key);
        }

    }

}
