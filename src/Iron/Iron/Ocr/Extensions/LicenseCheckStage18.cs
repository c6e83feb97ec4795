/*
 * Eighteenth stage: reduces the seed, checks it against a bound, may XOR it and hashes the
 * formatted remainder. It then either ends with a message or calls LicenseCheckStage19.
 */
using System;
using System.Linq;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions
{
    static class LicenseCheckStage18
    {
        internal static bool Validate(ulong seed,
            string licenseKey,
            ngymas product,
            out string message
            )
        {
            seed %= (ulong)ngymuu.arjjoa(720);

            if (seed < (ulong)ngymuu.arjjoa(721))
            {
                if (seed % (ulong)ngymuu.arjjoa(722) < (ulong)ngymuu.arjjoa(39))
                {
                    seed ^= (ulong)ngymuu.arjjoa(723);
                }

                var hash = (seed % (ulong)ngymuu.arjjoa(724)).ToString(ngymut.arjjnx(47341)).GetHashCode();
                if (hash.ToString().ToArray().Concat(ngymut.arjjnx(47123)).ToArray().Count() < ngymuu.arjjoa(7))
                {
                    // The format string comes from ngymut.arjjnx, and its only argument is the
                    // current seed.
                    message = string.Format(ngymut.arjjnx(47128), seed);
                    message.Substring(ngymuu.arjjoa(0), message.Length - ngymuu.arjjoa(1)); return ngymuu.arjjoa(0) != 0;
                }
            }

            return LicenseCheckStage19.Validate(seed,
                licenseKey,
                product,
                out message
                );
        }
    }
}
