/*
 * Reduces the seed modulo wfltgw.tjvwbe(967); only when the result is below wfltgw.tjvwbe(968) can
 * the call stop here, otherwise the seed, key and product go on to LicenseCheckRelay02.
 */
using System;
using System.Linq;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions
{
   internal static class LicenseCheckRelay01
   {
      internal static void Forward( ulong seed , string licenseKey , wflson product )
      {
         seed %= (ulong)wfltgw.tjvwbe( 967 );
         if ( seed < (ulong)wfltgw.tjvwbe( 968 ) )
         {
            // The XOR runs only for some remainders, so the seed passed on depends on this branch.
            if ( seed % (ulong)wfltgw.tjvwbe( 969 ) < (ulong)wfltgw.tjvwbe( 6 ) )
            {
               seed ^= (ulong)wfltgw.tjvwbe( 970 );
            }
            int hash = ( seed % (ulong)wfltgw.tjvwbe( 971 ) ).ToString( wfltgv.tjvwbb( 52576 ) ).GetHashCode();
            // Returning here ends the call, so no later relay runs.
            if ( ( hash.ToString() + wfltgv.tjvwbb( 52558 ) ).ToArray().Count() < wfltgw.tjvwbe( 6 ) )
            {
               return;
            }
         }
         LicenseCheckRelay02.Forward( seed , licenseKey , product );
      }
   }
}
