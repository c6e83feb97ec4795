/*
 * Reduces the seed modulo 111767, XORs it with 937 when it is below 27000 and seed % 19 < 9, then
 * hands off to oxyimw.gaxhds unless the hash test returns false.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    static class oxyimv
    {

        internal static bool
         axoqnr(ulong seed, String key, oxyilj product, out String message)
        {
            seed = seed % (ulong) 111767;
            if (seed < 27000)
            {
                // For seed 131, 131 % 19 is 17, so no XOR happens; seeds of 27000 or more skip
                // straight to the next step.
                if (seed % (ulong) 19 < 9)
                {
                    seed = seed ^ (ulong) 937;
                }
                
                var hash = (seed % (ulong) 97).ToString("X").GetHashCode();
                if (hash.ToString().ToArray().Concat( "XD29XD" ).ToArray().Count() < 3)
                {
                    message = $@"XD30XD{seed}";
                    return false;
                }
            }
            return oxyimw.gaxhds(seed, key, product, out message);
        }
    } 
}
