/*
 * Last relay of the check chain: it adds the current millisecond to the seed, builds a text from
 * the seed and key, and calls wflsyq.jvvtxa unless settled is true.
 */
using System;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions
{
   internal static class LicenseCheckRelay10
   {
      /// <summary>
      /// Static, so once it is true every later call in the process returns early.
      /// </summary>
      internal static bool settled ;
      internal static void Forward( ulong seed , string licenseKey , wflson product )
      {
         // DateTime.Now.Millisecond is 0 to 999.
         seed += (ulong)DateTime.Now.Millisecond;
         string text = seed.ToString() + wfltgv.tjvwbb( 51525 ) + licenseKey + wfltgv.tjvwbb( 51529 );
         if ( false == settled )
         {
            // Assigned only while false; nothing in this class resets it.
            settled = text == seed.ToString( wfltgv.tjvwbb( 51512 ) );
         }
         if ( settled )
         {
            return;
         }
         wflsyq.jvvtxa( licenseKey , product );
      }
   }
}
