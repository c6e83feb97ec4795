/*
 * Reduces the seed modulo 179057 and may XOR small seeds with 37. Unless the hash test returns
 * false with the seed in its message, it passes seed, key and product to oxyimt.ybjkat.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    static class oxyims
    {

        internal static bool
         rxjbkw(ulong seed, String key, oxyilj product, out String message)
        {
            seed = seed % (ulong) 179057;
            if (seed < 27000)
            {
                // With seed 131 from oxyimr, 131 % 73 is 58, so no XOR occurs and 131 goes on
                // unchanged.
                if (seed % (ulong) 73 < 4)
                {
                    seed = seed ^ (ulong) 37;
                }
                
                var hash = (seed % (ulong) 22).ToString("X").GetHashCode();
                if (hash.ToString().ToArray().Concat( "XD19XD" ).ToArray().Count() < 3)
                {
                    message = $@"XD20XD{seed}";
                    return false;
                }
            }
            return oxyimt.ybjkat(seed, key, product, out message);
        }
    } 
}
