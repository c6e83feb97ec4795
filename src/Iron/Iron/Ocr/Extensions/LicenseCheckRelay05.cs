/*
 * Reduces the seed modulo wfltgw.tjvwbe(985); small results may be XORed and may end the call, and
 * every other path hands the seed, key and product to LicenseCheckRelay06.
 */
using System;
using System.Linq;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions
{
   internal static class LicenseCheckRelay05
   {
      internal static void Forward( ulong seed , string licenseKey , wflson product )
      {
         seed %= (ulong)wfltgw.tjvwbe( 985 );
         if ( seed < (ulong)wfltgw.tjvwbe( 986 ) )
         {
            if ( seed % (ulong)wfltgw.tjvwbe( 987 ) < (ulong)wfltgw.tjvwbe( 62 ) )
            {
               seed ^= (ulong)wfltgw.tjvwbe( 988 );
            }
            int hash = ( seed % (ulong)wfltgw.tjvwbe( 715 ) ).ToString( wfltgv.tjvwbb( 52679 ) ).GetHashCode();
            // The early return depends only on the character count of the combined text.
            if ( ( hash.ToString() + wfltgv.tjvwbb( 49769 ) ).ToArray().Count() < wfltgw.tjvwbe( 6 ) )
            {
               return;
            }
         }
         LicenseCheckRelay06.Forward( seed , licenseKey , product );
      }
   }
}
