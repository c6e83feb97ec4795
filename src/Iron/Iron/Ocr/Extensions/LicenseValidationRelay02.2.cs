/*
 * Reduces the seed modulo wfltgw.tjvwbe(1009) and, for results below wfltgw.tjvwbe(63), may return
 * early; otherwise its result is the one LicenseValidationRelay03 gives for the reduced seed.
 */
using System;
using System.Linq;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions
{
   internal static class LicenseValidationRelay02
   {
      internal static bool Forward( ulong seed , string licenseKey , wflson product )
      {
         seed %= (ulong)wfltgw.tjvwbe( 1009 );
         if ( (decimal)seed < wfltgw.tjvwbe( 63 ) )
         {
            // The XOR runs only for some remainders, so it shapes the seed every later relay sees.
            if ( seed % (ulong)wfltgw.tjvwbe( 547 ) < (ulong)wfltgw.tjvwbe( 186 ) )
            {
               seed ^= (ulong)wfltgw.tjvwbe( 1010 );
            }
            var text = ( seed % (ulong)wfltgw.tjvwbe( 1011 ) ).ToString( wfltgv.tjvwbb( 51462 ) );
            if ( ( text + wfltgv.tjvwbb( 51469 ) ).ToArray().Count() < wfltgw.tjvwbe( 6 ) )
            {
               return wfltgw.tjvwbe( 0 ) != 0;
            }
         }
         return LicenseValidationRelay03.Forward( seed , licenseKey , product );
      }
   }
}
