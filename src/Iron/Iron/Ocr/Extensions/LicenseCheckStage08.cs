/*
 * Eighth stage in the chain that starts at ngymgl.ytlyke: one modulus, a bound check, an optional
 * XOR and a hash-length comparison. It forwards to LicenseCheckStage09 when no early return
 * occurs.
 */
using System;
using System.Linq;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions
{
    static class LicenseCheckStage08
    {
        internal static bool Validate(ulong seed,
            string licenseKey,
            ngymas product,
            out string message
            )
        {
            // A seed already below the modulus passes unchanged and larger ones wrap; for example,
            // a modulus of 10 would turn 37 into 7.
            seed %= (ulong)ngymuu.arjjoa(678);

            if (seed < (ulong)ngymuu.arjjoa(679))
            {
                if (seed % (ulong)ngymuu.arjjoa(391) < (ulong)ngymuu.arjjoa(9))
                {
                    seed ^= (ulong)ngymuu.arjjoa(680);
                }

                var hash = (seed % (ulong)ngymuu.arjjoa(681)).ToString(ngymut.arjjnx(49066)).GetHashCode();
                if (hash.ToString().ToArray().Concat(ngymut.arjjnx(49068)).ToArray().Count() < ngymuu.arjjoa(7))
                {
                    message = string.Format(ngymut.arjjnx(49113), seed);
                    message.Substring(ngymuu.arjjoa(0), message.Length - ngymuu.arjjoa(1)); return ngymuu.arjjoa(0) != 0;
                }
            }

            return LicenseCheckStage09.Validate(seed,
                licenseKey,
                product,
                out message
                );
        }
    }
}
