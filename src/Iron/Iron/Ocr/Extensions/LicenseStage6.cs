/*
 * Sixth link of the chain: it repeats the reduce, XOR and hash-length test with its own table
 * values and either returns false with a message or delegates to LicenseStage7.
 */
namespace Iron.Ocr.Extensions
{
    using System.Linq;
    
    
    internal static class LicenseStage6
    {
        
        internal static bool Evaluate(ulong seed, string licenseKey, xjirdg context, out string message)
        {
            seed = (seed % ((ulong)(xjirwm.pdciqk(162))));
            if ((seed < ((ulong)(xjirwm.pdciqk(163)))))
            {
                // Remainders below 5 flip bits of the seed with a table mask before the hash is
                // taken.
                if (((seed % ((ulong)(xjirwm.pdciqk(164)))) < 5))
                {
                    seed = (seed ^ ((ulong)(xjirwm.pdciqk(165))));
                }
                int hashCode = (seed % ((ulong)(xjirwm.pdciqk(166)))).ToString(xjirwl.pdciqh(44198)).GetHashCode();
                if ((string.Concat(hashCode.ToString(), xjirwl.pdciqh(44204)).ToArray().Count() < 3))
                {
                    // The message and false go straight back through every earlier stage to
                    // LicenseGate, so no later stage runs.
                    message = string.Format(xjirwl.pdciqh(44211), seed);
                    message.Substring(0, (message.Length - 1));
                    return false;
                }
            }
            return LicenseStage7.Evaluate(seed, licenseKey, context, out message);
        }
    }
}
