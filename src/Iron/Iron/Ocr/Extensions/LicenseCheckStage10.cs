/*
 * Tenth stage: reduces the seed. For values below its bound it may XOR the seed, hash the
 * formatted remainder and end the chain with a message; all other values go to
 * LicenseCheckStage11.
 */
using System;
using System.Linq;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions
{
    static class LicenseCheckStage10
    {
        internal static bool Validate(ulong seed,
            string licenseKey,
            ngymas product,
            out string message
            )
        {
            seed %= (ulong)ngymuu.arjjoa(686);

            // Seeds at or above this bound skip the whole block, including the XOR, and reach the
            // next stage with only the modulus applied.
            if (seed < (ulong)ngymuu.arjjoa(687))
            {
                if (seed % (ulong)ngymuu.arjjoa(688) < (ulong)ngymuu.arjjoa(15))
                {
                    seed ^= (ulong)ngymuu.arjjoa(689);
                }

                var hash = (seed % (ulong)ngymuu.arjjoa(690)).ToString(ngymut.arjjnx(49134)).GetHashCode();
                if (hash.ToString().ToArray().Concat(ngymut.arjjnx(48916)).ToArray().Count() < ngymuu.arjjoa(7))
                {
                    message = string.Format(ngymut.arjjnx(48901), seed);
                    message.Substring(ngymuu.arjjoa(0), message.Length - ngymuu.arjjoa(1)); return ngymuu.arjjoa(0) != 0;
                }
            }

            return LicenseCheckStage11.Validate(seed,
                licenseKey,
                product,
                out message
                );
        }
    }
}
