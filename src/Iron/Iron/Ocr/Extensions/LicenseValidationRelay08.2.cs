/*
 * Reduces the seed modulo wfltgw.tjvwbe(1030); results below wfltgw.tjvwbe(61) may be XORed and
 * may return early, and otherwise LicenseValidationRelay09 supplies the boolean.
 */
using System;
using System.Linq;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions
{
   internal static class LicenseValidationRelay08
   {
      internal static bool Forward( ulong seed , string licenseKey , wflson product )
      {
         seed %= (ulong)wfltgw.tjvwbe( 1030 );
         if ( (decimal)seed < wfltgw.tjvwbe( 61 ) )
         {
            if ( seed % (ulong)wfltgw.tjvwbe( 217 ) < (ulong)wfltgw.tjvwbe( 460 ) )
            {
               seed ^= (ulong)wfltgw.tjvwbe( 1031 );
            }
            var text = ( seed % (ulong)wfltgw.tjvwbe( 1032 ) ).ToString( wfltgv.tjvwbb( 52821 ) );
            // The length check counts the characters of the remainder text plus the suffix.
            if ( ( text + wfltgv.tjvwbb( 52825 ) ).ToArray().Count() < wfltgw.tjvwbe( 6 ) )
            {
               return wfltgw.tjvwbe( 0 ) != 0;
            }
         }
         return LicenseValidationRelay09.Forward( seed , licenseKey , product );
      }
   }
}
