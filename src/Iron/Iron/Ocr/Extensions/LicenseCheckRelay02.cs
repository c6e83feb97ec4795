/*
 * Reduces the seed modulo wfltgw.tjvwbe(972) and, for results below wfltgw.tjvwbe(973), may alter
 * it and stop; in every other case the reduced seed goes to LicenseCheckRelay03.
 */
using System;
using System.Linq;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions
{
   internal static class LicenseCheckRelay02
   {
      internal static void Forward( ulong seed , string licenseKey , wflson product )
      {
         seed %= (ulong)wfltgw.tjvwbe( 972 );
         if ( seed < (ulong)wfltgw.tjvwbe( 973 ) )
         {
            if ( seed % (ulong)wfltgw.tjvwbe( 974 ) < (ulong)wfltgw.tjvwbe( 17 ) )
            {
               seed ^= (ulong)wfltgw.tjvwbe( 975 );
            }
            // The hash is taken from the formatted remainder, and only its text length decides the
            // early return.
            int hash = ( seed % (ulong)wfltgw.tjvwbe( 597 ) ).ToString( wfltgv.tjvwbb( 52535 ) ).GetHashCode();
            if ( ( hash.ToString() + wfltgv.tjvwbb( 52533 ) ).ToArray().Count() < wfltgw.tjvwbe( 6 ) )
            {
               return;
            }
         }
         LicenseCheckRelay03.Forward( seed , licenseKey , product );
      }
   }
}
