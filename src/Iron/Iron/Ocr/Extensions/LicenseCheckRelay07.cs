/*
 * Reduces the seed modulo wfltgw.tjvwbe(994); for results below wfltgw.tjvwbe(995) it may XOR the
 * seed and stop, and otherwise it forwards everything to LicenseCheckRelay08.
 */
using System;
using System.Linq;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions
{
   internal static class LicenseCheckRelay07
   {
      internal static void Forward( ulong seed , string licenseKey , wflson product )
      {
         seed %= (ulong)wfltgw.tjvwbe( 994 );
         if ( seed < (ulong)wfltgw.tjvwbe( 995 ) )
         {
            // The remainder test picks which seeds get XORed before they are hashed and passed on.
            if ( seed % (ulong)wfltgw.tjvwbe( 543 ) < (ulong)wfltgw.tjvwbe( 14 ) )
            {
               seed ^= (ulong)wfltgw.tjvwbe( 996 );
            }
            int hash = ( seed % (ulong)wfltgw.tjvwbe( 360 ) ).ToString( wfltgv.tjvwbb( 49717 ) ).GetHashCode();
            if ( ( hash.ToString() + wfltgv.tjvwbb( 49720 ) ).ToArray().Count() < wfltgw.tjvwbe( 6 ) )
            {
               return;
            }
         }
         LicenseCheckRelay08.Forward( seed , licenseKey , product );
      }
   }
}
