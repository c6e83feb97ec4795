/*
 * Second link of the chain: it reduces the incoming seed with its own table values and may end the
 * check with false and a formatted message; otherwise it forwards everything to LicenseStage3.
 */
namespace Iron.Ocr.Extensions
{
    using System.Linq;
    
    
    internal static class LicenseStage2
    {
        
        internal static bool Evaluate(ulong seed, string licenseKey, xjirdg context, out string message)
        {
            // A table value of zero here would throw DivideByZeroException, which LicenseGate
            // turns into a LicensingException.
            seed = (seed % ((ulong)(xjirwm.pdciqk(143))));
            if ((seed < ((ulong)(xjirwm.pdciqk(144)))))
            {
                if (((seed % ((ulong)(xjirwm.pdciqk(145)))) < 9))
                {
                    seed = (seed ^ ((ulong)(xjirwm.pdciqk(146))));
                }
                // The hash comes from the seed's text form, so only the seed's remainder decides
                // whether the early return below is taken.
                int hashCode = (seed % ((ulong)(xjirwm.pdciqk(147)))).ToString(xjirwl.pdciqh(44887)).GetHashCode();
                if ((string.Concat(hashCode.ToString(), xjirwl.pdciqh(44893)).ToArray().Count() < 3))
                {
                    message = string.Format(xjirwl.pdciqh(44840), seed);
                    message.Substring(0, (message.Length - 1));
                    return false;
                }
            }
            return LicenseStage3.Evaluate(seed, licenseKey, context, out message);
        }
    }
}
