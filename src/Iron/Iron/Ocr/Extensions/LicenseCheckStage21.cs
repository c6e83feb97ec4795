/*
 * Twenty-first stage: another reduce, test and optional XOR step. It then either returns early
 * with a message or calls LicenseCheckStage22, the last numbered stage.
 */
using System;
using System.Linq;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions
{
    static class LicenseCheckStage21
    {
        internal static bool Validate(ulong seed,
            string licenseKey,
            ngymas product,
            out string message
            )
        {
            seed %= (ulong)ngymuu.arjjoa(734);

            if (seed < (ulong)ngymuu.arjjoa(735))
            {
                if (seed % (ulong)ngymuu.arjjoa(736) < (ulong)ngymuu.arjjoa(8))
                {
                    // The XOR can move the seed above the bound just checked; no recheck follows.
                    seed ^= (ulong)ngymuu.arjjoa(737);
                }

                var hash = (seed % (ulong)ngymuu.arjjoa(738)).ToString(ngymut.arjjnx(47172)).GetHashCode();
                // ToArray only materializes the sequence; the count still measures hash text plus
                // appended text.
                if (hash.ToString().ToArray().Concat(ngymut.arjjnx(47174)).ToArray().Count() < ngymuu.arjjoa(7))
                {
                    message = string.Format(ngymut.arjjnx(47183), seed);
                    message.Substring(ngymuu.arjjoa(0), message.Length - ngymuu.arjjoa(1)); return ngymuu.arjjoa(0) != 0;
                }
            }

            return LicenseCheckStage22.Validate(seed,
                licenseKey,
                product,
                out message
                );
        }
    }
}
