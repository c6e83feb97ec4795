/*
 * First of twenty-two chained stages. It reduces the seed, may return early with a formatted
 * message, and otherwise passes the possibly altered seed, key and product to LicenseCheckStage02.
 * Each later stage repeats this shape with its own constants.
 */
using System;
using System.Linq;
using EvtaLiaware.Exceptions;
using Microsoft.Win32.SafeHandles;
using EvtaLiaware.Logging;
using EvtaLiaware.Shared;
using EvtaLiaware;

namespace Iron.Ocr.Extensions
{
    static class LicenseCheckStage01
    {
        internal static bool Validate(ulong seed,
            string licenseKey,
            ngymas product,
            out string message
            )
        {
            seed %= (ulong)ngymuu.arjjoa(649);

            if (seed < (ulong)ngymuu.arjjoa(650))
            {
                if (seed % (ulong)ngymuu.arjjoa(511) < (ulong)ngymuu.arjjoa(21))
                {
                    seed ^= (ulong)ngymuu.arjjoa(651);
                }

                var hash = (seed % (ulong)ngymuu.arjjoa(652)).ToString(ngymut.arjjnx(48834)).GetHashCode();
                // Count() here is the digit length of an int hash, one to eleven characters with a
                // minus sign, plus the length of the appended string. The stage returns early only
                // when that sum is below the limit.
                if (hash.ToString().ToArray().Concat(ngymut.arjjnx(48840)).ToArray().Count() < ngymuu.arjjoa(7))
                {
                    message = string.Format(ngymut.arjjnx(48881), seed);
                    message.Substring(ngymuu.arjjoa(0), message.Length - ngymuu.arjjoa(1)); return ngymuu.arjjoa(0) != 0;
                }
            }

            return LicenseCheckStage02.Validate(seed,
                licenseKey,
                product,
                out message
                );
        }
    }
}
