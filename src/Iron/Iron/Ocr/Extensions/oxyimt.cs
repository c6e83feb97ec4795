/*
 * Reduces the seed modulo 131171, XORs it with 955 when it is below 27000 and seed % 34 < 9, then
 * hands off to oxyimu.xjtepj unless the hash test returns false.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    static class oxyimt
    {

        internal static bool
         ybjkat(ulong seed, String key, oxyilj product, out String message)
        {
            seed = seed % (ulong) 131171;
            if (seed < 27000)
            {
                // For seed 131, 131 % 34 is 29, so the seed passes through unchanged; seeds of
                // 27000 or more skip this block.
                if (seed % (ulong) 34 < 9)
                {
                    seed = seed ^ (ulong) 955;
                }
                
                var hash = (seed % (ulong) 26).ToString("X").GetHashCode();
                if (hash.ToString().ToArray().Concat( "XD23XD" ).ToArray().Count() < 3)
                {
                    message = $@"XD24XD{seed}";
                    return false;
                }
            }
            return oxyimu.xjtepj(seed, key, product, out message);
        }
    } 
}
