/*
 * Seed-only check with no message output. It reduces the seed, compares it as a decimal against a
 * bound, may XOR it, and returns early when the length test on the formatted remainder passes;
 * otherwise LicenseTimedCheck decides.
 */
using System;
using System.Linq;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions
{
    static class LicenseSeedCheck
    {
        internal static bool Validate(ulong seed, string licenseKey, ngymas product)
        {
            seed %= (ulong)ngymuu.arjjoa(643);

            if ((decimal)seed < new decimal(ngymuu.arjjoa(35)))
            {
                if (seed % (ulong)ngymuu.arjjoa(644) < (ulong)ngymuu.arjjoa(645))
                {
                    seed ^= (ulong)ngymuu.arjjoa(646);
                }

                // Unlike the numbered stages, this counts the formatted text directly instead of
                // hashing it first.
                var text = (seed % (ulong)ngymuu.arjjoa(647)).ToString(ngymut.arjjnx(48775)); if (text.ToArray().Concat(ngymut.arjjnx(48777)).ToArray().Count() < ngymuu.arjjoa(7))
                {
                    return ngymuu.arjjoa(0) != 0;
                }
            }

            return LicenseTimedCheck.Validate(seed, licenseKey, product);
        }
    }
}
