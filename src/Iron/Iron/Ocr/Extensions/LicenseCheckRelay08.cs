/*
 * Reduces the seed modulo wfltgw.tjvwbe(997) and may end the call for small results; every other
 * path sends the possibly XORed seed, the key and the product to LicenseCheckRelay09.
 */
using System;
using System.Linq;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions
{
   internal static class LicenseCheckRelay08
   {
      internal static void Forward( ulong seed , string licenseKey , wflson product )
      {
         seed %= (ulong)wfltgw.tjvwbe( 997 );
         if ( seed < (ulong)wfltgw.tjvwbe( 998 ) )
         {
            if ( seed % (ulong)wfltgw.tjvwbe( 649 ) < (ulong)wfltgw.tjvwbe( 17 ) )
            {
               seed ^= (ulong)wfltgw.tjvwbe( 999 );
            }
            int hash = ( seed % (ulong)wfltgw.tjvwbe( 1000 ) ).ToString( wfltgv.tjvwbb( 49697 ) ).GetHashCode();
            // Only the length of the hash text plus the suffix decides the early return.
            if ( ( hash.ToString() + wfltgv.tjvwbb( 49689 ) ).ToArray().Count() < wfltgw.tjvwbe( 6 ) )
            {
               return;
            }
         }
         LicenseCheckRelay09.Forward( seed , licenseKey , product );
      }
   }
}
