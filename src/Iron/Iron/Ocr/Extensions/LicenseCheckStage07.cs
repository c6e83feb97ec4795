/*
 * Seventh stage: reduces the seed by its own modulus and may flip bits with an XOR. It then either
 * returns through the count test or passes the updated seed to LicenseCheckStage08.
 */
using System;
using System.Linq;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions
{
    static class LicenseCheckStage07
    {
        internal static bool Validate(ulong seed,
            string licenseKey,
            ngymas product,
            out string message
            )
        {
            seed %= (ulong)ngymuu.arjjoa(673);

            if (seed < (ulong)ngymuu.arjjoa(674))
            {
                if (seed % (ulong)ngymuu.arjjoa(675) < (ulong)ngymuu.arjjoa(4))
                {
                    seed ^= (ulong)ngymuu.arjjoa(676);
                }

                // String hash codes can differ between processes on runtimes that randomize them,
                // so for the same seed the length of the hash text, and with it the count test,
                // can vary.
                var hash = (seed % (ulong)ngymuu.arjjoa(677)).ToString(ngymut.arjjnx(49034)).GetHashCode();
                if (hash.ToString().ToArray().Concat(ngymut.arjjnx(49036)).ToArray().Count() < ngymuu.arjjoa(7))
                {
                    message = string.Format(ngymut.arjjnx(49078), seed);
                    message.Substring(ngymuu.arjjoa(0), message.Length - ngymuu.arjjoa(1)); return ngymuu.arjjoa(0) != 0;
                }
            }

            return LicenseCheckStage08.Validate(seed,
                licenseKey,
                product,
                out message
                );
        }
    }
}
