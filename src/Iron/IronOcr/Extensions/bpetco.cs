/*
 * Reduces the seed modulo a fetched value. A reduced seed under a fetched bound may be XORed, and
 * it ends the chain with a flag when its formatted remainder text is short. Otherwise the seed and
 * the key pass to bpetcp.pjnlks.
 */
using System;
using EvtaLiaware.Licenses.Exceptions;
using System.Linq;
using EvtaLiaware.Licenses;


namespace IronOcr.Extensions
{
    internal static class bpetco
    {
        internal static bool xhfodz(ulong seed, string key)
        {
            seed %= (ulong)bpeusp.vskuhm(2559);
            // Decimal holds any ulong or int exactly, so this compares the plain numeric values.
            if ((decimal)seed < new decimal(bpeusp.vskuhm(935)))
            {
                if (seed % (ulong)bpeusp.vskuhm(231) < (ulong)bpeusp.vskuhm(25))
                {
                    seed ^= (ulong)bpeusp.vskuhm(2560);
                }
                System.UInt64 remainder = seed % (ulong)bpeusp.vskuhm(2561);
                if (string.Concat(remainder.ToString(bpeuss.vskuhw("", 60992)), bpeuss.vskuhw("", 57590)).ToArray().Count() < bpeusp.vskuhm(4))
                {
                    return (bpeusp.vskuhm(2) != 0);
                }
            }
            return bpetcp.pjnlks(seed, key);
        }

    }

}
