/*
 * First of the chained stages: it folds the seed through table values and either stops the chain
 * with false and a message or passes the changed seed, key and context on to LicenseStage2.
 */
namespace Iron.Ocr.Extensions
{
    using System.Linq;
    
    
    internal static class LicenseStage1
    {
        
        internal static bool Evaluate(ulong seed, string licenseKey, xjirdg context, out string message)
        {
            seed = (seed % ((ulong)(xjirwm.pdciqk(139))));
            if ((seed < ((ulong)(xjirwm.pdciqk(140)))))
            {
                // The XOR only runs when the reduced seed's remainder is below 4, so some seeds
                // reach the hash step unchanged.
                if (((seed % ((ulong)(xjirwm.pdciqk(141)))) < 4))
                {
                    seed = (seed ^ ((ulong)(xjirwm.pdciqk(142))));
                }
                // string.GetHashCode is randomized per process on .NET Core, so the length test
                // below can give different results for the same seed from one run to the next.
                int hashCode = (seed % ((ulong)(xjirwm.pdciqk(20)))).ToString(xjirwl.pdciqh(44917)).GetHashCode();
                if ((string.Concat(hashCode.ToString(), xjirwl.pdciqh(44923)).ToArray().Count() < 3))
                {
                    message = string.Format(xjirwl.pdciqh(44866), seed);
                    message.Substring(0, (message.Length - 1));
                    return false;
                }
            }
            return LicenseStage2.Evaluate(seed, licenseKey, context, out message);
        }
    }
}
