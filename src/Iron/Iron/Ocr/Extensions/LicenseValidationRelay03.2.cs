/*
 * Reduces the seed modulo wfltgw.tjvwbe(1012); small results may be XORed and may end the call
 * with wfltgw.tjvwbe(0) != 0, and every other path returns LicenseValidationRelay04's result.
 */
using System;
using System.Linq;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions
{
   internal static class LicenseValidationRelay03
   {
      internal static bool Forward( ulong seed , string licenseKey , wflson product )
      {
         seed %= (ulong)wfltgw.tjvwbe( 1012 );
         if ( (decimal)seed < wfltgw.tjvwbe( 1013 ) )
         {
            if ( seed % (ulong)wfltgw.tjvwbe( 874 ) < (ulong)wfltgw.tjvwbe( 810 ) )
            {
               seed ^= (ulong)wfltgw.tjvwbe( 1014 );
            }
            var text = ( seed % (ulong)wfltgw.tjvwbe( 1015 ) ).ToString( wfltgv.tjvwbb( 51680 ) );
            // The early return depends only on how many characters the combined text has.
            if ( ( text + wfltgv.tjvwbb( 51695 ) ).ToArray().Count() < wfltgw.tjvwbe( 6 ) )
            {
               return wfltgw.tjvwbe( 0 ) != 0;
            }
         }
         return LicenseValidationRelay04.Forward( seed , licenseKey , product );
      }
   }
}
