/*
 * Reduces the seed modulo wfltgw.tjvwbe(976); a small result may be XORed and may end the call,
 * and otherwise the seed, key and product pass unchanged to LicenseCheckRelay04.
 */
using System;
using System.Linq;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions
{
   internal static class LicenseCheckRelay03
   {
      internal static void Forward( ulong seed , string licenseKey , wflson product )
      {
         seed %= (ulong)wfltgw.tjvwbe( 976 );
         if ( seed < (ulong)wfltgw.tjvwbe( 977 ) )
         {
            if ( seed % (ulong)wfltgw.tjvwbe( 352 ) < (ulong)wfltgw.tjvwbe( 36 ) )
            {
               seed ^= (ulong)wfltgw.tjvwbe( 978 );
            }
            int hash = ( seed % (ulong)wfltgw.tjvwbe( 979 ) ).ToString( wfltgv.tjvwbb( 52542 ) ).GetHashCode();
            // Stopping here skips every later relay in this chain for this call.
            if ( ( hash.ToString() + wfltgv.tjvwbb( 52540 ) ).ToArray().Count() < wfltgw.tjvwbe( 6 ) )
            {
               return;
            }
         }
         LicenseCheckRelay04.Forward( seed , licenseKey , product );
      }
   }
}
