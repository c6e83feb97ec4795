/*
 * Reduces the seed modulo wfltgw.tjvwbe(1052); results below wfltgw.tjvwbe(606) may be XORed and
 * may end the call, and otherwise LicenseValidationRelay15 decides the result.
 */
using System;
using System.Linq;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions
{
   internal static class LicenseValidationRelay14
   {
      internal static bool Forward( ulong seed , string licenseKey , wflson product )
      {
         seed %= (ulong)wfltgw.tjvwbe( 1052 );
         if ( (decimal)seed < wfltgw.tjvwbe( 606 ) )
         {
            if ( seed % (ulong)wfltgw.tjvwbe( 10 ) < (ulong)wfltgw.tjvwbe( 22 ) )
            {
               seed ^= (ulong)wfltgw.tjvwbe( 1053 );
            }
            var text = ( seed % (ulong)wfltgw.tjvwbe( 1054 ) ).ToString( wfltgv.tjvwbb( 52897 ) );
            // Returning here skips all remaining relays, so the final check is never reached on
            // this path.
            if ( ( text + wfltgv.tjvwbb( 52904 ) ).ToArray().Count() < wfltgw.tjvwbe( 6 ) )
            {
               return wfltgw.tjvwbe( 0 ) != 0;
            }
         }
         return LicenseValidationRelay15.Forward( seed , licenseKey , product );
      }
   }
}
