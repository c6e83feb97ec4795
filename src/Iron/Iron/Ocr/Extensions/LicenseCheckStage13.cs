/*
 * Thirteenth stage: reduces the seed and, below the bound, may XOR it. It then either returns
 * early with a formatted message or delegates to LicenseCheckStage14.
 */
using System;
using System.Linq;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions
{
    static class LicenseCheckStage13
    {
        internal static bool Validate(ulong seed,
            string licenseKey,
            ngymas product,
            out string message
            )
        {
            seed %= (ulong)ngymuu.arjjoa(700);

            if (seed < (ulong)ngymuu.arjjoa(701))
            {
                if (seed % (ulong)ngymuu.arjjoa(702) < (ulong)ngymuu.arjjoa(21))
                {
                    seed ^= (ulong)ngymuu.arjjoa(473);
                }

                // The divisor used for the hash input differs from the outer modulus. Only this
                // remainder is hashed, while the full seed still goes to the next stage.
                var hash = (seed % (ulong)ngymuu.arjjoa(88)).ToString(ngymut.arjjnx(49014)).GetHashCode();
                if (hash.ToString().ToArray().Concat(ngymut.arjjnx(49020)).ToArray().Count() < ngymuu.arjjoa(7))
                {
                    message = string.Format(ngymut.arjjnx(48997), seed);
                    message.Substring(ngymuu.arjjoa(0), message.Length - ngymuu.arjjoa(1)); return ngymuu.arjjoa(0) != 0;
                }
            }

            return LicenseCheckStage14.Validate(seed,
                licenseKey,
                product,
                out message
                );
        }
    }
}
