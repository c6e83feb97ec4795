/*
 * Starts the validation chain with a seed from wfltgw.tjvwbe(1005) and returns its boolean,
 * turning any exception into a LicensingException.
 */
using System;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions
{
   internal static class LicenseValidator
   {
      public static bool Validate( string licenseKey , wflson product ) 
      {
         try
         {
            ulong seed = (ulong)wfltgw.tjvwbe( 1005 );
            return LicenseValidationRelay01.Forward( seed , licenseKey , product );
         }
         catch ( Exception ex )
         {
            // A null message becomes an empty string, and an exception that is already a
            // LicensingException is wrapped again.
            throw new LicensingException( product , ( ex.Message ?? "" ).Trim() );
         }
      }
   }
}
