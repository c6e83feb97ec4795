/*
 * Reduces the seed modulo wfltgw.tjvwbe(1006); for small results it may return wfltgw.tjvwbe(0) !=
 * 0, and otherwise it returns whatever LicenseValidationRelay02 returns for the reduced seed, key
 * and product.
 */
using System;
using System.Linq;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions
{
   internal static class LicenseValidationRelay01
   {
      internal static bool Forward( ulong seed , string licenseKey , wflson product )
      {
         seed %= (ulong)wfltgw.tjvwbe( 1006 );
         // The seed is compared as a decimal, so a negative table value makes this test false for
         // every seed.
         if ( (decimal)seed < wfltgw.tjvwbe( 46 ) )
         {
            if ( seed % (ulong)wfltgw.tjvwbe( 68 ) < (ulong)wfltgw.tjvwbe( 624 ) )
            {
               seed ^= (ulong)wfltgw.tjvwbe( 1007 );
            }
            var text = ( seed % (ulong)wfltgw.tjvwbe( 1008 ) ).ToString( wfltgv.tjvwbb( 51495 ) );
            if ( ( text + wfltgv.tjvwbb( 51499 ) ).ToArray().Count() < wfltgw.tjvwbe( 6 ) )
            {
               // This early result comes from the table value, not from any later relay.
               return wfltgw.tjvwbe( 0 ) != 0;
            }
         }
         return LicenseValidationRelay02.Forward( seed , licenseKey , product );
      }
   }
}
