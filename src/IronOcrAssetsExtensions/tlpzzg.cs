/*
 * Builds a string from seed, key, product and looked-up text, and compares it once with a
 * formatted seed. A static flag remembers a match. Without a match it fails with a message; with
 * one it hands off to tlqaah.ufvhbk.
 */
using System.Reflection;
using EvtaLiaware.Licenses;
using EvtaLiaware.Licenses.Exceptions;
using System.Linq;
using System;

namespace IronOcr.Assets.Extensions
{
    internal static class tlpzzg
    {
        /// <summary>
        /// Once set to true it is never cleared here, so every later call in the process skips the
        /// comparison.
        /// </summary>
        internal static bool wsfxmr;
        internal static bool alkcmz(ulong seed, string key, string product, Assembly assembly, out string message)
        {
            // Adds the current millisecond, 0 to 999, so the seed used below depends on when the
            // call is made.
            long shifted = (long)seed + DateTime.Now.Millisecond;
            seed = (ulong)shifted;

            // Array slots not assigned below stay null, and string.Concat treats null as empty.
            string[] parts = new string[tlqbmv.cxgscu(32)];
            parts[tlqbmv.cxgscu(1)] = seed.ToString();
            parts[tlqbmv.cxgscu(0)] = tlqbmy.cxgscu("", 57994);
            parts[tlqbmv.cxgscu(20)] = key;
            parts[tlqbmv.cxgscu(5)] = product;
            parts[tlqbmv.cxgscu(18)] = tlqbmy.cxgscu("", 57514);
            string combined = string.Concat(parts);

            // The comparison runs only while the flag is false, and a match latches the flag.
            if (!wsfxmr)
                wsfxmr = combined == seed.ToString(tlqbmy.cxgscu("", 62835));

            if (!wsfxmr)
            {
                message = string.Concat(product, tlqbmy.cxgscu("", 61882));
                return tlqbmv.cxgscu(0) != 0;
            }
            // seed is not passed on, only key, product and assembly.
            return tlqaah.ufvhbk(key, product, assembly, out message);
        }
    }
}
