/*
 * Second seed gate: reduces the incoming seed modulo a vjruap table value, and when the result is
 * below a threshold probes a hashed string of it; if it is not answered here, the gate forwards to
 * KeyGate03.
 */
using System;
using System.Linq;
using EvtaLiaware;
using IronOcr;
using IronOcr.Languages;
namespace Iron.Ocr.Extensions
{
    internal static class KeyGate02
    {
        internal static bool Evaluate(ulong seed, string licenseKey, vjrthw product, out string message)
        {
            seed = seed % ((ulong)vjruap.xybvfi(716));
            if (seed < ((ulong)vjruap.xybvfi(717)))
            {
                if (seed % ((ulong)vjruap.xybvfi(676)) < ((ulong)vjruap.xybvfi(14))) seed = seed ^ (ulong)vjruap.xybvfi(718);
                int hash = (seed % ((ulong)vjruap.xybvfi(613))).ToString(vjruao.xybvff(45770)).GetHashCode();
                char[] chars = (hash.ToString() + vjruao.xybvff(45774)).ToArray();
                if (chars.Count() < vjruap.xybvfi(6))
                {
                    message = string.Format(vjruao.xybvff(45816), seed);
                    message.Substring(vjruap.xybvfi(0), message.Length - vjruap.xybvfi(1));
                    return vjruap.xybvfi(0) != 0;
                }
            }
            // licenseKey and product pass through every gate unchanged; only seed and, on an early
            // exit, message are altered.
            return KeyGate03.Evaluate(seed, licenseKey, product, out message);
        }
    }
}
