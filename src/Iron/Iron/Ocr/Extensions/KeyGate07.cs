/*
 * Seventh seed gate, between KeyGate06 and KeyGate08, built like its neighbours.
 */
using System;
using System.Linq;
using EvtaLiaware;
using IronOcr;
using IronOcr.Languages;
namespace Iron.Ocr.Extensions
{
    internal static class KeyGate07
    {
        /// <summary>
        /// Takes the seed by value, so the reductions made here are seen only by this gate and
        /// those after it, never by vjrtnp.knokqm.
        /// </summary>
        internal static bool Evaluate(ulong seed, string licenseKey, vjrthw product, out string message)
        {
            seed = seed % ((ulong)vjruap.xybvfi(736));
            if (seed < ((ulong)vjruap.xybvfi(737)))
            {
                if (seed % ((ulong)vjruap.xybvfi(738)) < ((ulong)vjruap.xybvfi(4))) seed = seed ^ (ulong)vjruap.xybvfi(739);
                int hash = (seed % ((ulong)vjruap.xybvfi(740))).ToString(vjruao.xybvff(46030)).GetHashCode();
                char[] chars = (hash.ToString() + vjruao.xybvff(46018)).ToArray();
                if (chars.Count() < vjruap.xybvfi(6))
                {
                    message = string.Format(vjruao.xybvff(46079), seed);
                    message.Substring(vjruap.xybvfi(0), message.Length - vjruap.xybvfi(1));
                    return vjruap.xybvfi(0) != 0;
                }
            }
            // Reaching this line means the seed was at or above the threshold, or the probe string
            // was long enough.
            return KeyGate08.Evaluate(seed, licenseKey, product, out message);
        }
    }
}
