/*
 * Reduces the seed modulo wfltgw.tjvwbe(1027) and, below wfltgw.tjvwbe(553), may end the call
 * early; otherwise the result is LicenseValidationRelay08's answer for the same key and product.
 */
using System;
using System.Linq;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions
{
   internal static class LicenseValidationRelay07
   {
      internal static bool Forward( ulong seed , string licenseKey , wflson product )
      {
         seed %= (ulong)wfltgw.tjvwbe( 1027 );
         // Converting to decimal lets the ulong seed be compared with the int value without a
         // cast.
         if ( (decimal)seed < wfltgw.tjvwbe( 553 ) )
         {
            if ( seed % (ulong)wfltgw.tjvwbe( 707 ) < (ulong)wfltgw.tjvwbe( 573 ) )
            {
               seed ^= (ulong)wfltgw.tjvwbe( 1028 );
            }
            var text = ( seed % (ulong)wfltgw.tjvwbe( 1029 ) ).ToString( wfltgv.tjvwbb( 52857 ) );
            if ( ( text + wfltgv.tjvwbb( 52832 ) ).ToArray().Count() < wfltgw.tjvwbe( 6 ) )
            {
               return wfltgw.tjvwbe( 0 ) != 0;
            }
         }
         return LicenseValidationRelay08.Forward( seed , licenseKey , product );
      }
   }
}
