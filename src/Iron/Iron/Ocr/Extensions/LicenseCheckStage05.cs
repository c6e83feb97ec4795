/*
 * Fifth stage: reduces the incoming seed, tests it against a bound and may XOR it. A short-count
 * test may end the chain here; otherwise LicenseCheckStage06 receives the result.
 */
using System;
using System.Linq;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions
{
    static class LicenseCheckStage05
    {
        internal static bool Validate(ulong seed,
            string licenseKey,
            ngymas product,
            out string message
            )
        {
            seed %= (ulong)ngymuu.arjjoa(665);

            if (seed < (ulong)ngymuu.arjjoa(666))
            {
                if (seed % (ulong)ngymuu.arjjoa(109) < (ulong)ngymuu.arjjoa(4))
                {
                    seed ^= (ulong)ngymuu.arjjoa(667);
                }

                var hash = (seed % (ulong)ngymuu.arjjoa(398)).ToString(ngymut.arjjnx(48714)).GetHashCode();
                // Concat treats both strings as character sequences, so Count() is just the sum of
                // their lengths and no characters are compared.
                if (hash.ToString().ToArray().Concat(ngymut.arjjnx(48716)).ToArray().Count() < ngymuu.arjjoa(7))
                {
                    message = string.Format(ngymut.arjjnx(48761), seed);
                    message.Substring(ngymuu.arjjoa(0), message.Length - ngymuu.arjjoa(1)); return ngymuu.arjjoa(0) != 0;
                }
            }

            return LicenseCheckStage06.Validate(seed,
                licenseKey,
                product,
                out message
                );
        }
    }
}
