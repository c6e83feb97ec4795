/*
 * Reduces the seed modulo wfltgw.tjvwbe(1048) and may return early below wfltgw.tjvwbe(86);
 * otherwise its result is whatever LicenseValidationRelay14 returns for the possibly XORed seed.
 */
using System;
using System.Linq;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions
{
   internal static class LicenseValidationRelay13
   {
      internal static bool Forward( ulong seed , string licenseKey , wflson product )
      {
         seed %= (ulong)wfltgw.tjvwbe( 1048 );
         if ( (decimal)seed < wfltgw.tjvwbe( 86 ) )
         {
            // The seed passed on differs depending on whether this XOR runs.
            if ( seed % (ulong)wfltgw.tjvwbe( 13 ) < (ulong)wfltgw.tjvwbe( 1049 ) )
            {
               seed ^= (ulong)wfltgw.tjvwbe( 1050 );
            }
            var text = ( seed % (ulong)wfltgw.tjvwbe( 1051 ) ).ToString( wfltgv.tjvwbb( 52936 ) );
            if ( ( text + wfltgv.tjvwbb( 52940 ) ).ToArray().Count() < wfltgw.tjvwbe( 6 ) )
            {
               return wfltgw.tjvwbe( 0 ) != 0;
            }
         }
         return LicenseValidationRelay14.Forward( seed , licenseKey , product );
      }
   }
}
