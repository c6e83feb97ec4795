/*
 * Eighteenth's successor in the chain: the same seed reduction, optional XOR and count test,
 * handing off to LicenseCheckStage20 when no early result is produced.
 */
using System;
using System.Linq;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions
{
    static class LicenseCheckStage19
    {
        internal static bool Validate(ulong seed,
            string licenseKey,
            ngymas product,
            out string message
            )
        {
            // A modulus applied to a value already below it leaves the value unchanged, so this
            // step matters only when earlier stages left a larger seed.
            seed %= (ulong)ngymuu.arjjoa(725);

            if (seed < (ulong)ngymuu.arjjoa(726))
            {
                if (seed % (ulong)ngymuu.arjjoa(727) < (ulong)ngymuu.arjjoa(9))
                {
                    seed ^= (ulong)ngymuu.arjjoa(728);
                }

                var hash = (seed % (ulong)ngymuu.arjjoa(729)).ToString(ngymut.arjjnx(47115)).GetHashCode();
                if (hash.ToString().ToArray().Concat(ngymut.arjjnx(47117)).ToArray().Count() < ngymuu.arjjoa(7))
                {
                    message = string.Format(ngymut.arjjnx(47154), seed);
                    message.Substring(ngymuu.arjjoa(0), message.Length - ngymuu.arjjoa(1)); return ngymuu.arjjoa(0) != 0;
                }
            }

            // licenseKey and product reach this call exactly as the entry method received them.
            return LicenseCheckStage20.Validate(seed,
                licenseKey,
                product,
                out message
                );
        }
    }
}
