/*
 * Reduces the seed modulo wfltgw.tjvwbe(1016); results below wfltgw.tjvwbe(32) may stop the call,
 * and otherwise the boolean comes from LicenseValidationRelay05 with key and product unchanged.
 */
using System;
using System.Linq;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions
{
   internal static class LicenseValidationRelay04
   {
      internal static bool Forward( ulong seed , string licenseKey , wflson product )
      {
         seed %= (ulong)wfltgw.tjvwbe( 1016 );
         if ( (decimal)seed < wfltgw.tjvwbe( 32 ) )
         {
            if ( seed % (ulong)wfltgw.tjvwbe( 1017 ) < (ulong)wfltgw.tjvwbe( 552 ) )
            {
               seed ^= (ulong)wfltgw.tjvwbe( 1018 );
            }
            // Unlike the check relays, the formatted remainder is used directly, without hashing.
            var text = ( seed % (ulong)wfltgw.tjvwbe( 1019 ) ).ToString( wfltgv.tjvwbb( 51650 ) );
            if ( ( text + wfltgv.tjvwbb( 51657 ) ).ToArray().Count() < wfltgw.tjvwbe( 6 ) )
            {
               return wfltgw.tjvwbe( 0 ) != 0;
            }
         }
         return LicenseValidationRelay05.Forward( seed , licenseKey , product );
      }
   }
}
