/*
 * Reduces the seed modulo wfltgw.tjvwbe(1023); a small result may be XORed and may yield
 * wfltgw.tjvwbe(0) != 0, and every other path passes the seed on to LicenseValidationRelay07.
 */
using System;
using System.Linq;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions
{
   internal static class LicenseValidationRelay06
   {
      internal static bool Forward( ulong seed , string licenseKey , wflson product )
      {
         seed %= (ulong)wfltgw.tjvwbe( 1023 );
         if ( (decimal)seed < wfltgw.tjvwbe( 1024 ) )
         {
            if ( seed % (ulong)wfltgw.tjvwbe( 539 ) < (ulong)wfltgw.tjvwbe( 36 ) )
            {
               seed ^= (ulong)wfltgw.tjvwbe( 1025 );
            }
            // The format string from wfltgv.tjvwbb decides how many characters the remainder text
            // has.
            var text = ( seed % (ulong)wfltgw.tjvwbe( 1026 ) ).ToString( wfltgv.tjvwbb( 51609 ) );
            if ( ( text + wfltgv.tjvwbb( 51613 ) ).ToArray().Count() < wfltgw.tjvwbe( 6 ) )
            {
               return wfltgw.tjvwbe( 0 ) != 0;
            }
         }
         return LicenseValidationRelay07.Forward( seed , licenseKey , product );
      }
   }
}
