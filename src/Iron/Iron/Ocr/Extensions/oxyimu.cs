/*
 * Reduces the seed modulo 132007, XORs it with 941 when it is below 27000 and seed % 811 < 5, then
 * hands off to oxyimv.axoqnr unless the hash test returns false.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    static class oxyimu
    {

        internal static bool
         xjtepj(ulong seed, String key, oxyilj product, out String message)
        {
            seed = seed % (ulong) 132007;
            if (seed < 27000)
            {
                // For seed 131, 131 % 811 is 131, not below 5, so no XOR happens and 131
                // continues.
                if (seed % (ulong) 811 < 5)
                {
                    seed = seed ^ (ulong) 941;
                }
                
                var hash = (seed % (ulong) 662).ToString("X").GetHashCode();
                if (hash.ToString().ToArray().Concat( "XD27XD" ).ToArray().Count() < 3)
                {
                    message = $@"XD28XD{seed}";
                    return false;
                }
            }
            return oxyimv.axoqnr(seed, key, product, out message);
        }
    } 
}
