/*
 * Second stage, called by LicenseCheckStage01 with a seed that stage already reduced and may have
 * XORed. It applies its own modulus, bound and XOR, may return early with a message, and otherwise
 * forwards to LicenseCheckStage03.
 */
using System;
using System.Linq;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions
{
    static class LicenseCheckStage02
    {
        internal static bool Validate(ulong seed,
            string licenseKey,
            ngymas product,
            out string message
            )
        {
            // Every stage reduces the value again, so the range reached here depends on all
            // earlier moduli as well as this one.
            seed %= (ulong)ngymuu.arjjoa(653);

            if (seed < (ulong)ngymuu.arjjoa(654))
            {
                if (seed % (ulong)ngymuu.arjjoa(604) < (ulong)ngymuu.arjjoa(15))
                {
                    seed ^= (ulong)ngymuu.arjjoa(655);
                }

                var hash = (seed % (ulong)ngymuu.arjjoa(526)).ToString(ngymut.arjjnx(48868)).GetHashCode();
                if (hash.ToString().ToArray().Concat(ngymut.arjjnx(48874)).ToArray().Count() < ngymuu.arjjoa(7))
                {
                    message = string.Format(ngymut.arjjnx(48659), seed);
                    message.Substring(ngymuu.arjjoa(0), message.Length - ngymuu.arjjoa(1)); return ngymuu.arjjoa(0) != 0;
                }
            }

            return LicenseCheckStage03.Validate(seed,
                licenseKey,
                product,
                out message
                );
        }
    }
}
