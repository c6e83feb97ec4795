/*
 * Starts the validation relay chain with a seed from table index 537 and returns its boolean
 * result, rethrowing any failure as a LicensingException for the product.
 */
using System;
using EvtaLiaware.Exceptions;
using Iron.Ocr;

namespace Iron.Ocr.Extensions {
    internal static class LicenseValidation {
        public static bool Validate(string key, ueubza product){
            try {
                ulong seed = (ulong)ueuctc.gpdtll(537);
                return LicenseValidationRelay01.Check(seed, key, product);
            } catch(Exception e) {
                // A null message becomes an empty string before trimming.
                throw new LicensingException(product, (e.Message ?? "").Trim());
            }
        }
    }
}
