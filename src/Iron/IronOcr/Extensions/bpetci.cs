/*
 * Shifts the seed by the current millisecond, joins it with the key, the name and two fetched
 * strings, and compares the result with a formatted seed. A match is remembered in the static flag
 * stbsdw, after which calls return early with a message built from the name. Otherwise control
 * passes to bpetgb.nehjyp.
 */
using System;
using System.Reflection;
using EvtaLiaware.Licenses.Exceptions;
using System.Linq;
using EvtaLiaware.Licenses;


namespace IronOcr.Extensions
{
    internal static class bpetci
    {
        /// <summary>
        /// Static for the process, and nothing here resets it once it is true.
        /// </summary>
        internal static bool stbsdw;

        internal static bool aseksc(ulong seed, string key, string name, Assembly assembly, out string message)
        {
            // Millisecond is 0 to 999, so one input seed can become up to a thousand values. In an
            // unchecked context the casts wrap, making the addition modulo 2^64.
            System.Int64 shifted = (long)seed + DateTime.Now.Millisecond;
            seed = (ulong)shifted;

            // Concat joins the slots in index order, not in assignment order; any slot left
            // unassigned stays null, and string.Concat treats it as empty.
            string[] parts = new string[bpeusp.vskuhm(6)];
            parts[bpeusp.vskuhm(2)] = seed.ToString();
            parts[bpeusp.vskuhm(0)] = bpeuss.vskuhw("", 62564);
            parts[bpeusp.vskuhm(3)] = key;
            parts[bpeusp.vskuhm(4)] = name;
            parts[bpeusp.vskuhm(5)] = bpeuss.vskuhw("", 61560);
            System.String composed = string.Concat(parts);

            if (!stbsdw)
            {
                stbsdw = composed == seed.ToString(bpeuss.vskuhw("", 60033));
            }

            if (stbsdw)
            {
                message = string.Concat(name, bpeuss.vskuhw("", 61397));
                return (bpeusp.vskuhm(0) != 0);
            }

            return bpetgb.nehjyp(key, name, assembly, out message);
        }

    }

}
