/*
 * Reduces the seed modulo wfltgw.tjvwbe(1055) and, for small results, may stop with
 * wfltgw.tjvwbe(0) != 0; every other path returns LicenseValidationRelay16's result.
 */
using System;
using System.Linq;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions
{
   internal static class LicenseValidationRelay15
   {
      internal static bool Forward( ulong seed , string licenseKey , wflson product )
      {
         seed %= (ulong)wfltgw.tjvwbe( 1055 );
         if ( (decimal)seed < wfltgw.tjvwbe( 104 ) )
         {
            if ( seed % (ulong)wfltgw.tjvwbe( 56 ) < (ulong)wfltgw.tjvwbe( 1056 ) )
            {
               seed ^= (ulong)wfltgw.tjvwbe( 1057 );
            }
            // The remainder is formatted with a string from wfltgv.tjvwbb, and its length feeds
            // the test below.
            var text = ( seed % (ulong)wfltgw.tjvwbe( 1058 ) ).ToString( wfltgv.tjvwbb( 52867 ) );
            if ( ( text + wfltgv.tjvwbb( 52874 ) ).ToArray().Count() < wfltgw.tjvwbe( 6 ) )
            {
               return wfltgw.tjvwbe( 0 ) != 0;
            }
         }
         return LicenseValidationRelay16.Forward( seed , licenseKey , product );
      }
   }
}
