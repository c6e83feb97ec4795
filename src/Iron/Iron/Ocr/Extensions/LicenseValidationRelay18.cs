/*
 * Reduces the seed modulo wfltgw.tjvwbe(1068); results below wfltgw.tjvwbe(572) may be XORed and
 * may stop the call, and every other path returns LicenseValidationRelay19's result.
 */
using System;
using System.Linq;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions
{
   internal static class LicenseValidationRelay18
   {
      internal static bool Forward( ulong seed , string licenseKey , wflson product )
      {
         seed %= (ulong)wfltgw.tjvwbe( 1068 );
         if ( (decimal)seed < wfltgw.tjvwbe( 572 ) )
         {
            if ( seed % (ulong)wfltgw.tjvwbe( 1069 ) < (ulong)wfltgw.tjvwbe( 561 ) )
            {
               seed ^= (ulong)wfltgw.tjvwbe( 1070 );
            }
            var text = ( seed % (ulong)wfltgw.tjvwbe( 1071 ) ).ToString( wfltgv.tjvwbb( 53042 ) );
            if ( ( text + wfltgv.tjvwbb( 53049 ) ).ToArray().Count() < wfltgw.tjvwbe( 6 ) )
            {
               // This result bypasses the last relay and its final call to wflsyl.mkvktm.
               return wfltgw.tjvwbe( 0 ) != 0;
            }
         }
         return LicenseValidationRelay19.Forward( seed , licenseKey , product );
      }
   }
}
