/*
 * Starts the license check chain with a seed from the number table and returns the verdict and
 * message of LicenseStage1 and the stages it calls.
 */
namespace Iron.Ocr.Extensions
{
    using EvtaLiaware.Exceptions;
    
    
    internal static class LicenseGate
    {
        
        public static bool Check(string licenseKey, xjirdg context, out string message)
        {
            // Gives message a value before the call, so the catch block can read it even when a
            // stage throws before setting it.
            message = string.Empty;
            try
            {
                ulong seed = ((ulong)(xjirwm.pdciqk(138)));
                return LicenseStage1.Evaluate(seed, licenseKey, context, out message);
            }
            catch (System.Exception exception)
            {
                // Any exception in the chain, such as a zero modulus in a stage, is rethrown as a
                // LicensingException that carries the message so far.
                throw new EvtaLiaware.Exceptions.LicensingException(context, (message 
                                + (xjirwl.pdciqh(44910) + exception.Message)).Trim());
            }
        }
    }
}
