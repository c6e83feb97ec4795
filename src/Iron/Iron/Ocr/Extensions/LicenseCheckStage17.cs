/*
 * Seventeenth stage: applies its own constants to the seed. It either returns through the
 * hash-length test or continues to LicenseCheckStage18.
 */
using System;
using System.Linq;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions
{
    static class LicenseCheckStage17
    {
        internal static bool Validate(ulong seed,
            string licenseKey,
            ngymas product,
            out string message
            )
        {
            seed %= (ulong)ngymuu.arjjoa(715);

            if (seed < (ulong)ngymuu.arjjoa(716))
            {
                // For example, with a divisor of 5 and a threshold of 4, remainders 0 to 3 trigger
                // the XOR and remainder 4 does not.
                if (seed % (ulong)ngymuu.arjjoa(717) < (ulong)ngymuu.arjjoa(4))
                {
                    seed ^= (ulong)ngymuu.arjjoa(718);
                }

                var hash = (seed % (ulong)ngymuu.arjjoa(719)).ToString(ngymut.arjjnx(47311)).GetHashCode();
                if (hash.ToString().ToArray().Concat(ngymut.arjjnx(47349)).ToArray().Count() < ngymuu.arjjoa(7))
                {
                    message = string.Format(ngymut.arjjnx(47354), seed);
                    message.Substring(ngymuu.arjjoa(0), message.Length - ngymuu.arjjoa(1)); return ngymuu.arjjoa(0) != 0;
                }
            }

            // The next stage's result is returned unchanged.
            return LicenseCheckStage18.Validate(seed,
                licenseKey,
                product,
                out message
                );
        }
    }
}
