/*
 * Reduces the seed modulo wfltgw.tjvwbe(1044); small results may be XORed and may stop the call,
 * and every other path hands the seed, key and product to LicenseValidationRelay13.
 */
using System;
using System.Linq;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions
{
   internal static class LicenseValidationRelay12
   {
      internal static bool Forward( ulong seed , string licenseKey , wflson product )
      {
         seed %= (ulong)wfltgw.tjvwbe( 1044 );
         if ( (decimal)seed < wfltgw.tjvwbe( 10 ) )
         {
            if ( seed % (ulong)wfltgw.tjvwbe( 1045 ) < (ulong)wfltgw.tjvwbe( 57 ) )
            {
               seed ^= (ulong)wfltgw.tjvwbe( 1046 );
            }
            var text = ( seed % (ulong)wfltgw.tjvwbe( 1047 ) ).ToString( wfltgv.tjvwbb( 52974 ) );
            // Only the character count of this text decides whether the chain ends here.
            if ( ( text + wfltgv.tjvwbb( 52946 ) ).ToArray().Count() < wfltgw.tjvwbe( 6 ) )
            {
               return wfltgw.tjvwbe( 0 ) != 0;
            }
         }
         return LicenseValidationRelay13.Forward( seed , licenseKey , product );
      }
   }
}
