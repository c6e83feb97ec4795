/*
 * Twelfth stage: same flow as the others, with its own modulus, bound, divisor, threshold and XOR
 * operand. It forwards to LicenseCheckStage13 when the count test does not return.
 */
using System;
using System.Linq;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions
{
    static class LicenseCheckStage12
    {
        internal static bool Validate(ulong seed,
            string licenseKey,
            ngymas product,
            out string message
            )
        {
            seed %= (ulong)ngymuu.arjjoa(696);

            if (seed < (ulong)ngymuu.arjjoa(697))
            {
                if (seed % (ulong)ngymuu.arjjoa(233) < (ulong)ngymuu.arjjoa(16))
                {
                    // The same operand index is used again in LicenseCheckStage15.
                    seed ^= (ulong)ngymuu.arjjoa(698);
                }

                // Formatting, hashing and counting happen only inside the bound check; seeds that
                // skip it go straight to the next stage.
                var hash = (seed % (ulong)ngymuu.arjjoa(699)).ToString(ngymut.arjjnx(48987)).GetHashCode();
                if (hash.ToString().ToArray().Concat(ngymut.arjjnx(48961)).ToArray().Count() < ngymuu.arjjoa(7))
                {
                    message = string.Format(ngymut.arjjnx(48967), seed);
                    message.Substring(ngymuu.arjjoa(0), message.Length - ngymuu.arjjoa(1)); return ngymuu.arjjoa(0) != 0;
                }
            }

            return LicenseCheckStage13.Validate(seed,
                licenseKey,
                product,
                out message
                );
        }
    }
}
