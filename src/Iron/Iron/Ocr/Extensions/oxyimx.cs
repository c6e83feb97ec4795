/*
 * Reduces the seed modulo 162127, XORs it with 4783 when it is below 27000 and seed % 18 < 5, then
 * hands off to oxyimy.ifxrfq unless the hash test returns false.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    static class oxyimx
    {

        internal static bool
         lhpswd(ulong seed, String key, oxyilj product, out String message)
        {
            seed = seed % (ulong) 162127;
            if (seed < 27000)
            {
                // For seed 131, 131 % 18 is 5, and 5 < 5 is false, so the XOR is skipped right at
                // the boundary.
                if (seed % (ulong) 18 < 5)
                {
                    seed = seed ^ (ulong) 4783;
                }
                
                var hash = (seed % (ulong) 41).ToString("X").GetHashCode();
                if (hash.ToString().ToArray().Concat( "XD33XD" ).ToArray().Count() < 3)
                {
                    message = $@"XD34XD{seed}";
                    return false;
                }
            }
            return oxyimy.ifxrfq(seed, key, product, out message);
        }
    } 
}
