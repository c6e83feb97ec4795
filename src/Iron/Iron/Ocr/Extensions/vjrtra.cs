/*
 * Ends the void chain by calling vjrtsa.oyaubg unless the static flag lxvyke is set.
 */
using System;

namespace Iron.Ocr.Extensions
{
    internal static class vjrtra
    {
        internal static bool lxvyke;
        internal static void msccqr(ulong seed, string licenseKey, vjrthw product)
        {
            seed += (ulong)System.DateTime.Now.Millisecond;
            string xxxx = seed.ToString() + vjruao.xybvff(45053) +  licenseKey + vjruao.xybvff(45034);
            // Once true, lxvyke stays true for the process, so every later call returns before
            // vjrtsa.oyaubg.
            if (!lxvyke) lxvyke = xxxx == seed.ToString(vjruao.xybvff(45025));
            if (lxvyke) return;
            vjrtsa.oyaubg(licenseKey, product);
        }
    }
}
