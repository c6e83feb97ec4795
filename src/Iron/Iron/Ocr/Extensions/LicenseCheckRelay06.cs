/*
 * Reduces the seed modulo wfltgw.tjvwbe(989) and, below wfltgw.tjvwbe(990), may alter it and stop;
 * otherwise the seed goes on to LicenseCheckRelay07 with key and product unchanged.
 */
using System;
using System.Linq;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions
{
   internal static class LicenseCheckRelay06
   {
      internal static void Forward( ulong seed , string licenseKey , wflson product )
      {
         seed %= (ulong)wfltgw.tjvwbe( 989 );
         if ( seed < (ulong)wfltgw.tjvwbe( 990 ) )
         {
            if ( seed % (ulong)wfltgw.tjvwbe( 991 ) < (ulong)wfltgw.tjvwbe( 4 ) )
            {
               seed ^= (ulong)wfltgw.tjvwbe( 992 );
            }
            int hash = ( seed % (ulong)wfltgw.tjvwbe( 993 ) ).ToString( wfltgv.tjvwbb( 49728 ) ).GetHashCode();
            // Returning here means nothing after this relay runs for this call.
            if ( ( hash.ToString() + wfltgv.tjvwbb( 49740 ) ).ToArray().Count() < wfltgw.tjvwbe( 6 ) )
            {
               return;
            }
         }
         LicenseCheckRelay07.Forward( seed , licenseKey , product );
      }
   }
}
