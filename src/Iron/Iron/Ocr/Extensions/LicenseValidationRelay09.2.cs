/*
 * Reduces the seed modulo wfltgw.tjvwbe(1033) and may stop for small results; every other path
 * returns what LicenseValidationRelay10 gives for the reduced seed, key and product.
 */
using System;
using System.Linq;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions
{
   internal static class LicenseValidationRelay09
   {
      internal static bool Forward( ulong seed , string licenseKey , wflson product )
      {
         seed %= (ulong)wfltgw.tjvwbe( 1033 );
         if ( (decimal)seed < wfltgw.tjvwbe( 68 ) )
         {
            // The test takes the seed modulo one table value and compares it with another to pick
            // which seeds get XORed.
            if ( seed % (ulong)wfltgw.tjvwbe( 16 ) < (ulong)wfltgw.tjvwbe( 15 ) )
            {
               seed ^= (ulong)wfltgw.tjvwbe( 1034 );
            }
            var text = ( seed % (ulong)wfltgw.tjvwbe( 1035 ) ).ToString( wfltgv.tjvwbb( 52789 ) );
            if ( ( text + wfltgv.tjvwbb( 52771 ) ).ToArray().Count() < wfltgw.tjvwbe( 6 ) )
            {
               return wfltgw.tjvwbe( 0 ) != 0;
            }
         }
         return LicenseValidationRelay10.Forward( seed , licenseKey , product );
      }
   }
}
