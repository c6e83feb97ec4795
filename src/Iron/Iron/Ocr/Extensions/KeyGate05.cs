/*
 * Fifth seed gate between KeyGate04 and KeyGate06, same shape as the others.
 */
using System;
using System.Linq;
using EvtaLiaware;
using IronOcr;
using IronOcr.Languages;
namespace Iron.Ocr.Extensions
{
    internal static class KeyGate05
    {
        internal static bool Evaluate(ulong seed, string licenseKey, vjrthw product, out string message)
        {
            // Because seed is reduced modulo this gate's constant on entry, any value arriving
            // from KeyGate04 is brought under that bound before the threshold test; a zero seed
            // stays zero.
            seed = seed % ((ulong)vjruap.xybvfi(728));
            if (seed < ((ulong)vjruap.xybvfi(729)))
            {
                if (seed % ((ulong)vjruap.xybvfi(24)) < ((ulong)vjruap.xybvfi(4))) seed = seed ^ (ulong)vjruap.xybvfi(730);
                int hash = (seed % ((ulong)vjruap.xybvfi(485))).ToString(vjruao.xybvff(45942)).GetHashCode();
                char[] chars = (hash.ToString() + vjruao.xybvff(45930)).ToArray();
                if (chars.Count() < vjruap.xybvfi(6))
                {
                    // message is set only on this early path; otherwise KeyGate06 and its
                    // successors assign it.
                    message = string.Format(vjruao.xybvff(45924), seed);
                    message.Substring(vjruap.xybvfi(0), message.Length - vjruap.xybvfi(1));
                    return vjruap.xybvfi(0) != 0;
                }
            }
            return KeyGate06.Evaluate(seed, licenseKey, product, out message);
        }
    }
}
