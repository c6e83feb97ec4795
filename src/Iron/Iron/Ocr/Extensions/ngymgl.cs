/*
 * Entry point of the chain: it starts LicenseCheckStage01 with a fixed seed and turns any
 * exception from the chain into a LicensingException that carries the product.
 */
using System;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions
{
    static class ngymgl
    {
        public static bool ytlyke(string licenseKey,
            ngymas product,
            out string message
            )
        {
            // Assigned first so that message is definitely assigned when the catch block reads it.
            // Any text a stage wrote before failing is kept and joined with the exception's
            // message.
            message = "";

            try
            {
                var seed = (ulong)ngymuu.arjjoa(648);

                return LicenseCheckStage01.Validate(seed,
                    licenseKey,
                    product,
                    out message
                    );
            }
            catch (Exception ex)
            {
                throw new LicensingException(product,
                    (message + ngymut.arjjnx(48861) + ex.Message).Trim()
                    );
            }
        }
    }
}
