/*
 * Last relay of the validation chain: it reduces and may XOR the seed like the others, then
 * returns either wfltgw.tjvwbe(0) != 0 or the result of wflsyl.mkvktm.
 */
using System;
using System.Linq;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions
{
   internal static class LicenseValidationRelay19
   {
      internal static bool Forward( ulong seed , string licenseKey , wflson product )
      {
         seed %= (ulong)wfltgw.tjvwbe( 1072 );
         if ( (decimal)seed < wfltgw.tjvwbe( 934 ) )
         {
            if ( seed % (ulong)wfltgw.tjvwbe( 553 ) < (ulong)wfltgw.tjvwbe( 1049 ) )
            {
               seed ^= (ulong)wfltgw.tjvwbe( 1073 );
            }
            var text = ( seed % (ulong)wfltgw.tjvwbe( 1074 ) ).ToString( wfltgv.tjvwbb( 53037 ) );
            if ( ( text + wfltgv.tjvwbb( 53011 ) ).ToArray().Count() < wfltgw.tjvwbe( 6 ) )
            {
               return wfltgw.tjvwbe( 0 ) != 0;
            }
         }
         // Unlike the earlier relays, this call passes the seed to wflsyl.mkvktm rather than to
         // another relay.
         return wflsyl.mkvktm( seed , licenseKey , product );
      }
   }
}
