/*
 * Last seed gate of the KeyGate chain; after the usual reduce and probe steps it hands seed, key
 * and product to vjrtny.ypjdvy instead of another KeyGate class.
 */
using System;
using System.Linq;
using EvtaLiaware;
using IronOcr;
using IronOcr.Languages;
namespace Iron.Ocr.Extensions
{
    internal static class KeyGate08
    {
        internal static bool Evaluate(ulong seed, string licenseKey, vjrthw product, out string message)
        {
            seed = seed % ((ulong)vjruap.xybvfi(741));
            if (seed < ((ulong)vjruap.xybvfi(742)))
            {
                if (seed % ((ulong)vjruap.xybvfi(478)) < ((ulong)vjruap.xybvfi(12))) seed = seed ^ (ulong)vjruap.xybvfi(743);
                int hash = (seed % ((ulong)vjruap.xybvfi(744))).ToString(vjruao.xybvff(45087)).GetHashCode();
                char[] chars = (hash.ToString() + vjruao.xybvff(45075)).ToArray();
                if (chars.Count() < vjruap.xybvfi(6))
                {
                    message = string.Format(vjruao.xybvff(45069), seed);
                    message.Substring(vjruap.xybvfi(0), message.Length - vjruap.xybvfi(1));
                    return vjruap.xybvfi(0) != 0;
                }
            }
            // Whatever vjrtny.ypjdvy returns and writes to message becomes the result of the whole
            // chain back up to KeyGate01, unless an earlier gate answered first.
            return vjrtny.ypjdvy(seed, licenseKey, product, out message);
        }
    }
}
