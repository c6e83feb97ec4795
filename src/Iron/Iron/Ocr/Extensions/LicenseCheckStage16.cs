/*
 * Sixteenth stage: another round of reduce, test and optional XOR on the seed. LicenseCheckStage17
 * takes over when the count test does not end the chain.
 */
using System;
using System.Linq;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions
{
    static class LicenseCheckStage16
    {
        internal static bool Validate(ulong seed,
            string licenseKey,
            ngymas product,
            out string message
            )
        {
            // seed is passed by value, so this compound assignment changes only the local copy;
            // the caller's variable keeps its value.
            seed %= (ulong)ngymuu.arjjoa(711);

            if (seed < (ulong)ngymuu.arjjoa(712))
            {
                if (seed % (ulong)ngymuu.arjjoa(713) < (ulong)ngymuu.arjjoa(15))
                {
                    seed ^= (ulong)ngymuu.arjjoa(714);
                }

                var hash = (seed % (ulong)ngymuu.arjjoa(112)).ToString(ngymut.arjjnx(47312)).GetHashCode();
                if (hash.ToString().ToArray().Concat(ngymut.arjjnx(47318)).ToArray().Count() < ngymuu.arjjoa(7))
                {
                    message = string.Format(ngymut.arjjnx(47324), seed);
                    message.Substring(ngymuu.arjjoa(0), message.Length - ngymuu.arjjoa(1)); return ngymuu.arjjoa(0) != 0;
                }
            }

            return LicenseCheckStage17.Validate(seed,
                licenseKey,
                product,
                out message
                );
        }
    }
}
