/*
 * Bool link that reduces the seed by modulo and optional XOR, then returns vjrtre.ujoaix's result
 * unless its length test returns first.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class vjrtrd
    {
        internal static bool hlxqfr(ulong seed, string licenseKey, vjrthw product)
        {
            seed = seed % (ulong)vjruap.xybvfi(1070);
            if ((decimal)seed < new decimal(vjruap.xybvfi(98)))
            {
                if (seed % (ulong)vjruap.xybvfi(115) < (ulong)vjruap.xybvfi(286)) seed = seed ^ (ulong)vjruap.xybvfi(1071);
                // Unlike the void chain, this link counts the formatted remainder itself rather
                // than its hash code.
                var crazyXXX = (seed % (ulong)vjruap.xybvfi(1072)).ToString(vjruao.xybvff(44088));
                var crazyYYY = (crazyXXX + vjruao.xybvff(44092)).ToArray().Count();
                if (crazyYYY < vjruap.xybvfi(6)) return vjruap.xybvfi(0) != 0;
            }
            return vjrtre.ujoaix(seed, licenseKey, product);
        }
    }
}
