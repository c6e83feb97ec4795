/*
 * Fifteenth stage: like the others, it reduces, bounds, may XOR and hash-tests the seed. It either
 * returns early or calls LicenseCheckStage16.
 */
using System;
using System.Linq;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions
{
    static class LicenseCheckStage15
    {
        internal static bool Validate(ulong seed,
            string licenseKey,
            ngymas product,
            out string message
            )
        {
            seed %= (ulong)ngymuu.arjjoa(708);

            if (seed < (ulong)ngymuu.arjjoa(34))
            {
                if (seed % (ulong)ngymuu.arjjoa(709) < (ulong)ngymuu.arjjoa(15))
                {
                    // Uses the same XOR operand index as LicenseCheckStage12.
                    seed ^= (ulong)ngymuu.arjjoa(698);
                }

                var hash = (seed % (ulong)ngymuu.arjjoa(710)).ToString(ngymut.arjjnx(47283)).GetHashCode();
                // Count() on the array equals the hash-text length plus the appended string's
                // length, and the early return needs that sum to be below the limit.
                if (hash.ToString().ToArray().Concat(ngymut.arjjnx(47289)).ToArray().Count() < ngymuu.arjjoa(7))
                {
                    message = string.Format(ngymut.arjjnx(47265), seed);
                    message.Substring(ngymuu.arjjoa(0), message.Length - ngymuu.arjjoa(1)); return ngymuu.arjjoa(0) != 0;
                }
            }

            return LicenseCheckStage16.Validate(seed,
                licenseKey,
                product,
                out message
                );
        }
    }
}
