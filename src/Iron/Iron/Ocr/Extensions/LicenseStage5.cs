/*
 * Fifth link of the chain: the seed is narrowed by a modulus, optionally XORed when its remainder
 * is under 8, and tested by hash length before LicenseStage6 takes over.
 */
namespace Iron.Ocr.Extensions
{
    using System.Linq;
    
    
    internal static class LicenseStage5
    {
        
        internal static bool Evaluate(ulong seed, string licenseKey, xjirdg context, out string message)
        {
            // Every stage reduces the seed it receives, so the value here already carries the
            // changes made by the four earlier stages.
            seed = (seed % ((ulong)(xjirwm.pdciqk(157))));
            if ((seed < ((ulong)(xjirwm.pdciqk(158)))))
            {
                if (((seed % ((ulong)(xjirwm.pdciqk(159)))) < 8))
                {
                    seed = (seed ^ ((ulong)(xjirwm.pdciqk(160))));
                }
                int hashCode = (seed % ((ulong)(xjirwm.pdciqk(161)))).ToString(xjirwl.pdciqh(44229)).GetHashCode();
                if ((string.Concat(hashCode.ToString(), xjirwl.pdciqh(44235)).ToArray().Count() < 3))
                {
                    // The seed in this message is the value after any XOR, not the one the stage
                    // received.
                    message = string.Format(xjirwl.pdciqh(44242), seed);
                    message.Substring(0, (message.Length - 1));
                    return false;
                }
            }
            return LicenseStage6.Evaluate(seed, licenseKey, context, out message);
        }
    }
}
