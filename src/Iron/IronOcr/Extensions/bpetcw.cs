/*
 * Reduces the seed modulo a fetched value. A reduced seed under a fetched bound may be XORed, and
 * it ends the chain with a flag when its formatted remainder text is short. Otherwise the seed and
 * the key pass to bpetcx.mlitto.
 */
using System;
using EvtaLiaware.Licenses.Exceptions;
using System.Linq;
using EvtaLiaware.Licenses;

namespace IronOcr.Extensions
{
    internal static class bpetcw
    {
        internal static bool fhjvfw(ulong seed, string key)
        {
            seed %= (ulong)bpeusp.vskuhm(2588);
            // Decimal holds any ulong or int exactly, so this compares the plain numeric values.
            if ((decimal)seed < new decimal(bpeusp.vskuhm(1151)))
            {
                if (seed % (ulong)bpeusp.vskuhm(2589) < (ulong)bpeusp.vskuhm(138))
                {
                    seed ^= (ulong)bpeusp.vskuhm(2590);
                }
                System.UInt64 remainder = seed % (ulong)bpeusp.vskuhm(2591);
                if (string.Concat(remainder.ToString(bpeuss.vskuhw("", 63616)), bpeuss.vskuhw("", 59408)).ToArray().Count() < bpeusp.vskuhm(4))
                {
                    return (bpeusp.vskuhm(2) != 0);
                }
            }
            return bpetcx.mlitto(seed, key);
        }

    }

}
