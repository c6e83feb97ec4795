/*
 * Sixth stage: never reads licenseKey or product and only forwards them, so its outcome depends on
 * the seed and its constants alone. The chain continues to LicenseCheckStage07 unless the count
 * test returns early.
 */
using System;
using System.Linq;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions
{
    static class LicenseCheckStage06
    {
        internal static bool Validate(ulong seed,
            string licenseKey,
            ngymas product,
            out string message
            )
        {
            seed %= (ulong)ngymuu.arjjoa(668);

            if (seed < (ulong)ngymuu.arjjoa(669))
            {
                if (seed % (ulong)ngymuu.arjjoa(670) < (ulong)ngymuu.arjjoa(8))
                {
                    seed ^= (ulong)ngymuu.arjjoa(671);
                }

                // The remainder is formatted before hashing, so the hash is taken of that text,
                // not of the number itself.
                var hash = (seed % (ulong)ngymuu.arjjoa(672)).ToString(ngymut.arjjnx(48744)).GetHashCode();
                if (hash.ToString().ToArray().Concat(ngymut.arjjnx(48750)).ToArray().Count() < ngymuu.arjjoa(7))
                {
                    message = string.Format(ngymut.arjjnx(49047), seed);
                    message.Substring(ngymuu.arjjoa(0), message.Length - ngymuu.arjjoa(1)); return ngymuu.arjjoa(0) != 0;
                }
            }

            return LicenseCheckStage07.Validate(seed,
                licenseKey,
                product,
                out message
                );
        }
    }
}
