/*
 * Reduces the seed modulo 71129, XORs it with 607 when it is below 27000 and seed % 397 < 10, then
 * passes to oxyimz.uonfxe unless the hash test returns false.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    static class oxyimy
    {

        internal static bool
         ifxrfq(ulong seed, String key, oxyilj product, out String message)
        {
            seed = seed % (ulong) 71129;
            if (seed < 27000)
            {
                // For seed 131, 131 % 397 is 131, not below 10, so oxyimz receives the original
                // seed 131.
                if (seed % (ulong) 397 < 10)
                {
                    seed = seed ^ (ulong) 607;
                }
                
                var hash = (seed % (ulong) 28).ToString("X").GetHashCode();
                if (hash.ToString().ToArray().Concat( "XD35XD" ).ToArray().Count() < 3)
                {
                    message = $@"XD36XD{seed}";
                    return false;
                }
            }
            return oxyimz.uonfxe(seed, key, product, out message);
        }
    } 
}
