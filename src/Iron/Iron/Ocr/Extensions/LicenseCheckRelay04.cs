/*
 * Reduces the seed modulo wfltgw.tjvwbe(980) and may stop for results below wfltgw.tjvwbe(981);
 * otherwise it forwards the seed, which the XOR may have changed, to LicenseCheckRelay05.
 */
using System;
using System.Linq;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions
{
   internal static class LicenseCheckRelay04
   {
      internal static void Forward( ulong seed , string licenseKey , wflson product )
      {
         seed %= (ulong)wfltgw.tjvwbe( 980 );
         if ( seed < (ulong)wfltgw.tjvwbe( 981 ) )
         {
            if ( seed % (ulong)wfltgw.tjvwbe( 982 ) < (ulong)wfltgw.tjvwbe( 62 ) )
            {
               seed ^= (ulong)wfltgw.tjvwbe( 983 );
            }
            // The remainder is formatted with a string from wfltgv.tjvwbb before hashing.
            int hash = ( seed % (ulong)wfltgw.tjvwbe( 984 ) ).ToString( wfltgv.tjvwbb( 52722 ) ).GetHashCode();
            if ( ( hash.ToString() + wfltgv.tjvwbb( 52702 ) ).ToArray().Count() < wfltgw.tjvwbe( 6 ) )
            {
               return;
            }
         }
         LicenseCheckRelay05.Forward( seed , licenseKey , product );
      }
   }
}
