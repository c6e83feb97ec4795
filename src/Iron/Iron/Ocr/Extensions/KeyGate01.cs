/*
 * Begins a chain of eight near-identical seed gates that ends in vjrtny.ypjdvy; each gate reduces
 * the seed, may answer early with a message, and otherwise passes the reduced seed, key and
 * product to the next.
 */
using System;
using System.Linq;
using EvtaLiaware;
using IronOcr;
using IronOcr.Languages;
namespace Iron.Ocr.Extensions
{
    internal static class KeyGate01
    {
        internal static bool Evaluate(ulong seed, string licenseKey, vjrthw product, out string message)
        {
            seed = seed % ((ulong)vjruap.xybvfi(712));
            if (seed < ((ulong)vjruap.xybvfi(713)))
            {
                if (seed % ((ulong)vjruap.xybvfi(598)) < ((ulong)vjruap.xybvfi(36))) seed = seed ^ (ulong)vjruap.xybvfi(714);
                int hash = (seed % ((ulong)vjruap.xybvfi(715))).ToString(vjruao.xybvff(45665)).GetHashCode();
                char[] chars = (hash.ToString() + vjruao.xybvff(45755)).ToArray();
                if (chars.Count() < vjruap.xybvfi(6))
                {
                    message = string.Format(vjruao.xybvff(45749), seed);
                    message.Substring(vjruap.xybvfi(0), message.Length - vjruap.xybvfi(1));
                    return vjruap.xybvfi(0) != 0;
                }
            }
            // The seed passed on is the reduced, possibly XORed value, so KeyGate02 starts from
            // this gate's result rather than the caller's.
            return KeyGate02.Evaluate(seed, licenseKey, product, out message);
        }
    }
}
