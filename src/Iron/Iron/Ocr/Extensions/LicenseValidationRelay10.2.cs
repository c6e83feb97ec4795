/*
 * Reduces the seed modulo wfltgw.tjvwbe(1036); results below wfltgw.tjvwbe(1037) may be XORed and
 * may end the call, and otherwise the chain continues into LicenseValidationRelay11.
 */
using System;
using System.Linq;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions
{
   internal static class LicenseValidationRelay10
   {
      internal static bool Forward( ulong seed , string licenseKey , wflson product )
      {
         seed %= (ulong)wfltgw.tjvwbe( 1036 );
         if ( (decimal)seed < wfltgw.tjvwbe( 1037 ) )
         {
            if ( seed % (ulong)wfltgw.tjvwbe( 114 ) < (ulong)wfltgw.tjvwbe( 638 ) )
            {
               seed ^= (ulong)wfltgw.tjvwbe( 1038 );
            }
            var text = ( seed % (ulong)wfltgw.tjvwbe( 1039 ) ).ToString( wfltgv.tjvwbb( 52758 ) );
            if ( ( text + wfltgv.tjvwbb( 52765 ) ).ToArray().Count() < wfltgw.tjvwbe( 6 ) )
            {
               // The boolean returned here does not depend on the seed, key or product.
               return wfltgw.tjvwbe( 0 ) != 0;
            }
         }
         return LicenseValidationRelay11.Forward( seed , licenseKey , product );
      }
   }
}
