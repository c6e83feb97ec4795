/*
 * Reduces the seed modulo a fetched value. A reduced seed under a fetched bound may be XORed, and
 * it ends the chain with a flag when its formatted remainder text is short. Otherwise the seed and
 * the key pass to bpetcm.qvokos.
 */
using System;
using EvtaLiaware.Licenses.Exceptions;
using System.Linq;
using EvtaLiaware.Licenses;


namespace IronOcr.Extensions
{
    internal static class bpetcl
    {
        internal static bool svamcu(ulong seed, string key)
        {
            seed %= (ulong)bpeusp.vskuhm(2549);
            if ((decimal)seed < new decimal(bpeusp.vskuhm(105)))
            {
                if (seed % (ulong)bpeusp.vskuhm(263) < (ulong)bpeusp.vskuhm(3))
                {
                    seed ^= (ulong)bpeusp.vskuhm(2550);
                }
                System.UInt64 remainder = seed % (ulong)bpeusp.vskuhm(2551);
                // Count walks the characters of the joined string, so this tests the combined
                // length of the two parts.
                if (string.Concat(remainder.ToString(bpeuss.vskuhw("", 62381)), bpeuss.vskuhw("", 58699)).ToArray().Count() < bpeusp.vskuhm(4))
                {
                    return (bpeusp.vskuhm(2) != 0);
                }
            }
            return bpetcm.qvokos(seed, key);
        }

    }

}
