/*
 * Third stage: reduces the seed by its own modulus. When the result is below a second bound, it
 * runs a hash-length test that can end the chain with a formatted message; otherwise
 * LicenseCheckStage04 decides.
 */
using System;
using System.Linq;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions
{
    static class LicenseCheckStage03
    {
        internal static bool Validate(ulong seed,
            string licenseKey,
            ngymas product,
            out string message
            )
        {
            seed %= (ulong)ngymuu.arjjoa(656);

            if (seed < (ulong)ngymuu.arjjoa(657))
            {
                // The XOR runs only for seeds whose remainder by the inner divisor is below the
                // threshold, and later stages receive the altered seed.
                if (seed % (ulong)ngymuu.arjjoa(23) < (ulong)ngymuu.arjjoa(21))
                {
                    seed ^= (ulong)ngymuu.arjjoa(658);
                }

                var hash = (seed % (ulong)ngymuu.arjjoa(659)).ToString(ngymut.arjjnx(48647)).GetHashCode();
                if (hash.ToString().ToArray().Concat(ngymut.arjjnx(48653)).ToArray().Count() < ngymuu.arjjoa(7))
                {
                    message = string.Format(ngymut.arjjnx(48693), seed);
                    message.Substring(ngymuu.arjjoa(0), message.Length - ngymuu.arjjoa(1)); return ngymuu.arjjoa(0) != 0;
                }
            }

            return LicenseCheckStage04.Validate(seed,
                licenseKey,
                product,
                out message
                );
        }
    }
}
