/*
 * Last numbered stage: it follows the same reduce, test and optional XOR steps. When no early
 * return occurs, it passes the seed, key, product and out message to ngymhi.thhlvo instead of
 * another stage.
 */
using System;
using System.Linq;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions
{
    static class LicenseCheckStage22
    {
        internal static bool Validate(ulong seed,
            string licenseKey,
            ngymas product,
            out string message
            )
        {
            seed %= (ulong)ngymuu.arjjoa(739);

            if (seed < (ulong)ngymuu.arjjoa(740))
            {
                if (seed % (ulong)ngymuu.arjjoa(741) < (ulong)ngymuu.arjjoa(9))
                {
                    // Same XOR operand index as LicenseCheckStage03.
                    seed ^= (ulong)ngymuu.arjjoa(658);
                }

                var hash = (seed % (ulong)ngymuu.arjjoa(742)).ToString(ngymut.arjjnx(47231)).GetHashCode();
                if (hash.ToString().ToArray().Concat(ngymut.arjjnx(47201)).ToArray().Count() < ngymuu.arjjoa(7))
                {
                    message = string.Format(ngymut.arjjnx(47206), seed);
                    message.Substring(ngymuu.arjjoa(0), message.Length - ngymuu.arjjoa(1)); return ngymuu.arjjoa(0) != 0;
                }
            }

            // Whatever ngymhi.thhlvo returns, and whatever message it sets, becomes the result of
            // the whole chain.
            return ngymhi.thhlvo(seed,
                licenseKey,
                product,
                out message
                );
        }
    }
}
