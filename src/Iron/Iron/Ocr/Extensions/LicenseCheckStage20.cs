/*
 * Twentieth stage: reduces and bounds the seed and may XOR it. It then runs the hash-length test
 * and otherwise forwards to LicenseCheckStage21.
 */
using System;
using System.Linq;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions
{
    static class LicenseCheckStage20
    {
        internal static bool Validate(ulong seed,
            string licenseKey,
            ngymas product,
            out string message
            )
        {
            seed %= (ulong)ngymuu.arjjoa(730);

            if (seed < (ulong)ngymuu.arjjoa(731))
            {
                // The XOR test is nested inside the bound check, so seeds at or above the bound
                // are never XORed here.
                if (seed % (ulong)ngymuu.arjjoa(732) < (ulong)ngymuu.arjjoa(4))
                {
                    seed ^= (ulong)ngymuu.arjjoa(733);
                }

                // hash is an int, so its decimal text is one to eleven characters, and that length
                // feeds the comparison below.
                var hash = (seed % (ulong)ngymuu.arjjoa(116)).ToString(ngymut.arjjnx(47142)).GetHashCode();
                if (hash.ToString().ToArray().Concat(ngymut.arjjnx(47148)).ToArray().Count() < ngymuu.arjjoa(7))
                {
                    message = string.Format(ngymut.arjjnx(47189), seed);
                    message.Substring(ngymuu.arjjoa(0), message.Length - ngymuu.arjjoa(1)); return ngymuu.arjjoa(0) != 0;
                }
            }

            return LicenseCheckStage21.Validate(seed,
                licenseKey,
                product,
                out message
                );
        }
    }
}
