/*
 * Fourth link of the chain: it applies the same reduce, XOR and hash-length steps with its own
 * table indexes, returning false with a message or the verdict of LicenseStage5.
 */
namespace Iron.Ocr.Extensions
{
    using System.Linq;
    
    
    internal static class LicenseStage4
    {
        
        internal static bool Evaluate(ulong seed, string licenseKey, xjirdg context, out string message)
        {
            seed = (seed % ((ulong)(xjirwm.pdciqk(152))));
            // Seeds at or above this bound skip the hash test entirely and go straight to the next
            // stage.
            if ((seed < ((ulong)(xjirwm.pdciqk(153)))))
            {
                if (((seed % ((ulong)(xjirwm.pdciqk(154)))) < 9))
                {
                    seed = (seed ^ ((ulong)(xjirwm.pdciqk(155))));
                }
                // With randomized string hashing the value differs from one process to the next,
                // so don't rely on this branch being stable across runs.
                int hashCode = (seed % ((ulong)(xjirwm.pdciqk(156)))).ToString(xjirwl.pdciqh(44831)).GetHashCode();
                if ((string.Concat(hashCode.ToString(), xjirwl.pdciqh(44261)).ToArray().Count() < 3))
                {
                    message = string.Format(xjirwl.pdciqh(44272), seed);
                    message.Substring(0, (message.Length - 1));
                    return false;
                }
            }
            return LicenseStage5.Evaluate(seed, licenseKey, context, out message);
        }
    }
}
