/*
 * Reduces the seed modulo 13805, so every result is below 27000, XORs it with 9647 when seed % 607
 * < 8, then hands off to oxyimx.lhpswd unless the hash test returns false.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    static class oxyimw
    {

        internal static bool
         gaxhds(ulong seed, String key, oxyilj product, out String message)
        {
            seed = seed % (ulong) 13805;
            if (seed < 27000)
            {
                // For seed 131, 131 % 607 is 131, far above 8, so the seed continues unchanged.
                if (seed % (ulong) 607 < 8)
                {
                    seed = seed ^ (ulong) 9647;
                }
                
                var hash = (seed % (ulong) 194).ToString("X").GetHashCode();
                if (hash.ToString().ToArray().Concat( "XD31XD" ).ToArray().Count() < 3)
                {
                    message = $@"XD32XD{seed}";
                    return false;
                }
            }
            return oxyimx.lhpswd(seed, key, product, out message);
        }
    } 
}
