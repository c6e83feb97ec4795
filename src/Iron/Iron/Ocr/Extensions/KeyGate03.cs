/*
 * Third gate in the chain from KeyGate02 to KeyGate04, with the same reduce, probe and forward
 * steps as its neighbours and its own table indexes for modulus, threshold, XOR mask and format
 * strings.
 */
using System;
using System.Linq;
using EvtaLiaware;
using IronOcr;
using IronOcr.Languages;
namespace Iron.Ocr.Extensions
{
    internal static class KeyGate03
    {
        internal static bool Evaluate(ulong seed, string licenseKey, vjrthw product, out string message)
        {
            seed = seed % ((ulong)vjruap.xybvfi(719));
            if (seed < ((ulong)vjruap.xybvfi(720)))
            {
                // The XOR applies only when the seed's remainder by one table value is below
                // another, so two seeds under the threshold can leave this gate on different
                // paths.
                if (seed % ((ulong)vjruap.xybvfi(23)) < ((ulong)vjruap.xybvfi(36))) seed = seed ^ (ulong)vjruap.xybvfi(721);
                int hash = (seed % ((ulong)vjruap.xybvfi(722))).ToString(vjruao.xybvff(45849)).GetHashCode();
                char[] chars = (hash.ToString() + vjruao.xybvff(45853)).ToArray();
                if (chars.Count() < vjruap.xybvfi(6))
                {
                    message = string.Format(vjruao.xybvff(45836), seed);
                    message.Substring(vjruap.xybvfi(0), message.Length - vjruap.xybvfi(1));
                    return vjruap.xybvfi(0) != 0;
                }
            }
            return KeyGate04.Evaluate(seed, licenseKey, product, out message);
        }
    }
}
