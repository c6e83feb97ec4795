/*
 * Eleventh stage, repeating the modulus, bound, XOR and hash-length steps before handing off to
 * LicenseCheckStage12. The product and key arguments pass through unchanged.
 */
using System;
using System.Linq;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions
{
    static class LicenseCheckStage11
    {
        internal static bool Validate(ulong seed,
            string licenseKey,
            ngymas product,
            out string message
            )
        {
            seed %= (ulong)ngymuu.arjjoa(691);

            if (seed < (ulong)ngymuu.arjjoa(692))
            {
                if (seed % (ulong)ngymuu.arjjoa(693) < (ulong)ngymuu.arjjoa(40))
                {
                    seed ^= (ulong)ngymuu.arjjoa(694);
                }

                var hash = (seed % (ulong)ngymuu.arjjoa(695)).ToString(ngymut.arjjnx(48953)).GetHashCode();
                if (hash.ToString().ToArray().Concat(ngymut.arjjnx(48959)).ToArray().Count() < ngymuu.arjjoa(7))
                {
                    // string.Format takes only seed as its argument, so the message shows the
                    // value after this stage's modulus and any XOR, not the value the chain
                    // started with.
                    message = string.Format(ngymut.arjjnx(48932), seed);
                    message.Substring(ngymuu.arjjoa(0), message.Length - ngymuu.arjjoa(1)); return ngymuu.arjjoa(0) != 0;
                }
            }

            return LicenseCheckStage12.Validate(seed,
                licenseKey,
                product,
                out message
                );
        }
    }
}
