/*
 * Fourth stage, in the same pattern: modulus, bound check, optional XOR, then a count test on the
 * text of a string hash. It ends with either an early return or a call to LicenseCheckStage05 with
 * all four arguments.
 */
using System;
using System.Linq;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions
{
    static class LicenseCheckStage04
    {
        internal static bool Validate(ulong seed,
            string licenseKey,
            ngymas product,
            out string message
            )
        {
            seed %= (ulong)ngymuu.arjjoa(660);

            if (seed < (ulong)ngymuu.arjjoa(661))
            {
                if (seed % (ulong)ngymuu.arjjoa(662) < (ulong)ngymuu.arjjoa(8))
                {
                    seed ^= (ulong)ngymuu.arjjoa(663);
                }

                var hash = (seed % (ulong)ngymuu.arjjoa(664)).ToString(ngymut.arjjnx(48680)).GetHashCode();
                if (hash.ToString().ToArray().Concat(ngymut.arjjnx(48682)).ToArray().Count() < ngymuu.arjjoa(7))
                {
                    // message is assigned only on this early path. When the stage forwards, the
                    // out argument is passed straight on and a later stage sets it.
                    message = string.Format(ngymut.arjjnx(48727), seed);
                    message.Substring(ngymuu.arjjoa(0), message.Length - ngymuu.arjjoa(1)); return ngymuu.arjjoa(0) != 0;
                }
            }

            return LicenseCheckStage05.Validate(seed,
                licenseKey,
                product,
                out message
                );
        }
    }
}
