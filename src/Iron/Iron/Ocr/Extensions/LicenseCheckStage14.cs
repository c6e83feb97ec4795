/*
 * Fourteenth stage: applies its modulus, bound, optional XOR and hash-length test. It then
 * forwards the seed, key, product and out message to LicenseCheckStage15.
 */
using System;
using System.Linq;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions
{
    static class LicenseCheckStage14
    {
        internal static bool Validate(ulong seed,
            string licenseKey,
            ngymas product,
            out string message
            )
        {
            // A modulus of zero here or below would raise DivideByZeroException. Any exception
            // from this stage propagates back through the chain to ngymgl.ytlyke, which wraps it.
            seed %= (ulong)ngymuu.arjjoa(703);

            if (seed < (ulong)ngymuu.arjjoa(704))
            {
                if (seed % (ulong)ngymuu.arjjoa(705) < (ulong)ngymuu.arjjoa(7))
                {
                    seed ^= (ulong)ngymuu.arjjoa(706);
                }

                var hash = (seed % (ulong)ngymuu.arjjoa(707)).ToString(ngymut.arjjnx(47252)).GetHashCode();
                if (hash.ToString().ToArray().Concat(ngymut.arjjnx(47258)).ToArray().Count() < ngymuu.arjjoa(7))
                {
                    message = string.Format(ngymut.arjjnx(47235), seed);
                    message.Substring(ngymuu.arjjoa(0), message.Length - ngymuu.arjjoa(1)); return ngymuu.arjjoa(0) != 0;
                }
            }

            return LicenseCheckStage15.Validate(seed,
                licenseKey,
                product,
                out message
                );
        }
    }
}
