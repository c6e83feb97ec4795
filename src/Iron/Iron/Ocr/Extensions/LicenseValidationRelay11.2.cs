/*
 * Reduces the seed modulo wfltgw.tjvwbe(1040) and, for results below wfltgw.tjvwbe(538), may
 * return early; otherwise it returns LicenseValidationRelay12's result for the reduced seed.
 */
using System;
using System.Linq;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions
{
   internal static class LicenseValidationRelay11
   {
      internal static bool Forward( ulong seed , string licenseKey , wflson product )
      {
         // A zero divisor would raise DivideByZeroException, which LicenseValidator.Validate turns
         // into a LicensingException.
         seed %= (ulong)wfltgw.tjvwbe( 1040 );
         if ( (decimal)seed < wfltgw.tjvwbe( 538 ) )
         {
            if ( seed % (ulong)wfltgw.tjvwbe( 562 ) < (ulong)wfltgw.tjvwbe( 1041 ) )
            {
               seed ^= (ulong)wfltgw.tjvwbe( 1042 );
            }
            var text = ( seed % (ulong)wfltgw.tjvwbe( 1043 ) ).ToString( wfltgv.tjvwbb( 52977 ) );
            if ( ( text + wfltgv.tjvwbb( 52984 ) ).ToArray().Count() < wfltgw.tjvwbe( 6 ) )
            {
               return wfltgw.tjvwbe( 0 ) != 0;
            }
         }
         return LicenseValidationRelay12.Forward( seed , licenseKey , product );
      }
   }
}
