/*
 * Reduces the seed modulo wfltgw.tjvwbe(1020) and may return early for results below
 * wfltgw.tjvwbe(125); otherwise it returns what LicenseValidationRelay06 computes from the
 * possibly XORed seed.
 */
using System;
using System.Linq;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions
{
   internal static class LicenseValidationRelay05
   {
      internal static bool Forward( ulong seed , string licenseKey , wflson product )
      {
         seed %= (ulong)wfltgw.tjvwbe( 1020 );
         if ( (decimal)seed < wfltgw.tjvwbe( 125 ) )
         {
            if ( seed % (ulong)wfltgw.tjvwbe( 33 ) < (ulong)wfltgw.tjvwbe( 114 ) )
            {
               seed ^= (ulong)wfltgw.tjvwbe( 1021 );
            }
            var text = ( seed % (ulong)wfltgw.tjvwbe( 1022 ) ).ToString( wfltgv.tjvwbb( 51644 ) );
            if ( ( text + wfltgv.tjvwbb( 51627 ) ).ToArray().Count() < wfltgw.tjvwbe( 6 ) )
            {
               // Returning here skips every remaining validation relay and the final wflsyl.mkvktm
               // call.
               return wfltgw.tjvwbe( 0 ) != 0;
            }
         }
         return LicenseValidationRelay06.Forward( seed , licenseKey , product );
      }
   }
}
