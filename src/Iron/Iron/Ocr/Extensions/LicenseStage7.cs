/*
 * Last link of the chain: after its own reduce, XOR and hash-length test it hands the seed, key
 * and context to xjirew.iwfrxs, whose result and message become the final outcome.
 */
namespace Iron.Ocr.Extensions
{
    using System.Linq;
    
    
    internal static class LicenseStage7
    {
        
        internal static bool Evaluate(ulong seed, string licenseKey, xjirdg context, out string message)
        {
            seed = (seed % ((ulong)(xjirwm.pdciqk(167))));
            // This stage reuses the same bound index as LicenseStage3, so changing that table
            // entry affects both stages.
            if ((seed < ((ulong)(xjirwm.pdciqk(149)))))
            {
                if (((seed % ((ulong)(xjirwm.pdciqk(168)))) < 10))
                {
                    seed = (seed ^ ((ulong)(xjirwm.pdciqk(169))));
                }
                int hashCode = (seed % ((ulong)(xjirwm.pdciqk(170)))).ToString(xjirwl.pdciqh(44168)).GetHashCode();
                if ((string.Concat(hashCode.ToString(), xjirwl.pdciqh(44174)).ToArray().Count() < 3))
                {
                    message = string.Format(xjirwl.pdciqh(44185), seed);
                    message.Substring(0, (message.Length - 1));
                    return false;
                }
            }
            // Only the seed value that survives all seven reductions reaches this call.
            return xjirew.iwfrxs(seed, licenseKey, context, out message);
        }
    }
}
