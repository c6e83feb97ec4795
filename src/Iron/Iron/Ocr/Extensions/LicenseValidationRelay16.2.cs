/*
 * Reduces the seed modulo wfltgw.tjvwbe(1059); results below wfltgw.tjvwbe(143) may be XORed and
 * may return early, and otherwise the seed goes on to LicenseValidationRelay17.
 */
using System;
using System.Linq;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions
{
   internal static class LicenseValidationRelay16
   {
      internal static bool Forward( ulong seed , string licenseKey , wflson product )
      {
         seed %= (ulong)wfltgw.tjvwbe( 1059 );
         if ( (decimal)seed < wfltgw.tjvwbe( 143 ) )
         {
            if ( seed % (ulong)wfltgw.tjvwbe( 1060 ) < (ulong)wfltgw.tjvwbe( 54 ) )
            {
               seed ^= (ulong)wfltgw.tjvwbe( 1061 );
            }
            var text = ( seed % (ulong)wfltgw.tjvwbe( 1062 ) ).ToString( wfltgv.tjvwbb( 53119 ) );
            // The early return depends only on the text length, not on the text itself.
            if ( ( text + wfltgv.tjvwbb( 53091 ) ).ToArray().Count() < wfltgw.tjvwbe( 6 ) )
            {
               return wfltgw.tjvwbe( 0 ) != 0;
            }
         }
         return LicenseValidationRelay17.Forward( seed , licenseKey , product );
      }
   }
}
