/*
 * Starts the message-reporting chain from a fixed table seed by calling pdcjzk.cirtib. Any
 * exception becomes a LicensingException for the product.
 */
using Iron.Ocr.Extensions;

namespace Iron.Ocr.Extensions
{
    using EvtaLiaware.Exceptions;
    using System;

    internal static class pdcjzj
    {
        public static bool mbyslz(string licenseKey, pdcjtq product, out string message) {
message = "";
try{
// Message is an out parameter, so text a step assigned before throwing still reaches the catch.
ulong seed = (ulong)pdckmw.xuucvq(656);
return pdcjzk.cirtib(seed, licenseKey, product, out message);
}catch(Exception ex){throw new LicensingException(product, (message + pdckmv.xuucvn(46) + ex.Message).Trim());}
        }
    }
}
