/*
 * Reduces the seed modulo wfltgw.tjvwbe(1001); a result below wfltgw.tjvwbe(1002) may be XORed and
 * may stop the call, and otherwise the chain continues into LicenseCheckRelay10.
 */
using System;
using System.Linq;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions
{
   internal static class LicenseCheckRelay09
   {
      internal static void Forward( ulong seed , string licenseKey , wflson product )
      {
         seed %= (ulong)wfltgw.tjvwbe( 1001 );
         if ( seed < (ulong)wfltgw.tjvwbe( 1002 ) )
         {
            if ( seed % (ulong)wfltgw.tjvwbe( 677 ) < (ulong)wfltgw.tjvwbe( 17 ) )
            {
               seed ^= (ulong)wfltgw.tjvwbe( 1003 );
            }
            // Both the format string and the suffix come from wfltgv.tjvwbb, and the hash depends
            // on both the remainder and that format.
            int hash = ( seed % (ulong)wfltgw.tjvwbe( 1004 ) ).ToString( wfltgv.tjvwbb( 51540 ) ).GetHashCode();
            if ( ( hash.ToString() + wfltgv.tjvwbb( 51548 ) ).ToArray().Count() < wfltgw.tjvwbe( 6 ) )
            {
               return;
            }
         }
         LicenseCheckRelay10.Forward( seed , licenseKey , product );
      }
   }
}
