/*
 * Starts a chain of static seed-reducing steps with seed 131 that ends in a license check on the
 * key. Any exception is rethrown as LicensingException tied to the product.
 */
using System;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions
{
    static class oxyimr
    {

        public static bool pqbxmg(
            String key,
            oxyilj product,
            out String message)
        {
            // Set first so the catch always has text to prefix to the exception's reason.
            message = "";
            try
            {
                var seed = (ulong)131;
                return oxyims.rxjbkw(
                        seed,
                    key, 
                    product,
                    out message);
            }
            catch (Exception e)
            {
                throw new LicensingException(product, 
                    (message + "\rReason for license failure: " + e.Message).Trim());
            }

        }
    }
}
