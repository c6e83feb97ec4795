/*
 * Sixth seed gate, from KeyGate05 to KeyGate07; reduces the seed, may answer with a formatted
 * message, else forwards.
 */
using System;
using System.Linq;
using EvtaLiaware;
using IronOcr;
using IronOcr.Languages;
namespace Iron.Ocr.Extensions
{
    internal static class KeyGate06
    {
        internal static bool Evaluate(ulong seed, string licenseKey, vjrthw product, out string message)
        {
            seed = seed % ((ulong)vjruap.xybvfi(731));
            if (seed < ((ulong)vjruap.xybvfi(732)))
            {
                if (seed % ((ulong)vjruap.xybvfi(733)) < ((ulong)vjruap.xybvfi(8))) seed = seed ^ (ulong)vjruap.xybvfi(734);
                int hash = (seed % ((ulong)vjruap.xybvfi(735))).ToString(vjruao.xybvff(46010)).GetHashCode();
                char[] chars = (hash.ToString() + vjruao.xybvff(46014)).ToArray();
                if (chars.Count() < vjruap.xybvfi(6))
                {
                    // string.Format inserts the reduced, possibly XORed seed into the table format
                    // string, so the message reports the seed as this gate left it.
                    message = string.Format(vjruao.xybvff(45992), seed);
                    message.Substring(vjruap.xybvfi(0), message.Length - vjruap.xybvfi(1));
                    return vjruap.xybvfi(0) != 0;
                }
            }
            // Each gate forwards by a nested call, so the chain adds one stack frame per gate.
            return KeyGate07.Evaluate(seed, licenseKey, product, out message);
        }
    }
}
