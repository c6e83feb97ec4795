/*
 * Third link of the chain: the seed is reduced, possibly XORed, and its hashed text is measured; a
 * result under three characters ends the check with false, and anything else continues in
 * LicenseStage4.
 */
namespace Iron.Ocr.Extensions
{
    using System.Linq;
    
    
    internal static class LicenseStage3
    {
        
        internal static bool Evaluate(ulong seed, string licenseKey, xjirdg context, out string message)
        {
            seed = (seed % ((ulong)(xjirwm.pdciqk(148))));
            if ((seed < ((ulong)(xjirwm.pdciqk(149)))))
            {
                // Only remainders 0 to 4 trigger the XOR, so the seed passed on may differ from
                // the reduced one.
                if (((seed % ((ulong)(xjirwm.pdciqk(63)))) < 5))
                {
                    seed = (seed ^ ((ulong)(xjirwm.pdciqk(150))));
                }
                int hashCode = (seed % ((ulong)(xjirwm.pdciqk(151)))).ToString(xjirwl.pdciqh(44861)).GetHashCode();
                // The count is taken over the characters of the hash's decimal text plus a table
                // string, and any count of three or more falls through to the next stage.
                if ((string.Concat(hashCode.ToString(), xjirwl.pdciqh(44803)).ToArray().Count() < 3))
                {
                    message = string.Format(xjirwl.pdciqh(44810), seed);
                    message.Substring(0, (message.Length - 1));
                    return false;
                }
            }
            return LicenseStage4.Evaluate(seed, licenseKey, context, out message);
        }
    }
}
