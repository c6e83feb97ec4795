/*
 * Reduces the seed modulo wfltgw.tjvwbe(1063) and may end the call for small results; otherwise it
 * returns what LicenseValidationRelay18 computes for the same key and product.
 */
using System;
using System.Linq;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions
{
   internal static class LicenseValidationRelay17
   {
      internal static bool Forward( ulong seed , string licenseKey , wflson product )
      {
         seed %= (ulong)wfltgw.tjvwbe( 1063 );
         if ( (decimal)seed < wfltgw.tjvwbe( 1064 ) )
         {
            // Seeds whose remainder is below the bound are XORed before everything that follows.
            if ( seed % (ulong)wfltgw.tjvwbe( 113 ) < (ulong)wfltgw.tjvwbe( 1065 ) )
            {
               seed ^= (ulong)wfltgw.tjvwbe( 1066 );
            }
            var text = ( seed % (ulong)wfltgw.tjvwbe( 1067 ) ).ToString( wfltgv.tjvwbb( 53081 ) );
            if ( ( text + wfltgv.tjvwbb( 53085 ) ).ToArray().Count() < wfltgw.tjvwbe( 6 ) )
            {
               return wfltgw.tjvwbe( 0 ) != 0;
            }
         }
         return LicenseValidationRelay18.Forward( seed , licenseKey , product );
      }
   }
}
