/*
 * Ninth stage: the same reduce, test and forward sequence, ending in a call to
 * LicenseCheckStage10. The seed it passes on is the reduced value, XORed only when the inner
 * remainder test held.
 */
using System;
using System.Linq;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions
{
    static class LicenseCheckStage09
    {
        internal static bool Validate(ulong seed,
            string licenseKey,
            ngymas product,
            out string message
            )
        {
            seed %= (ulong)ngymuu.arjjoa(682);

            if (seed < (ulong)ngymuu.arjjoa(683))
            {
                if (seed % (ulong)ngymuu.arjjoa(684) < (ulong)ngymuu.arjjoa(4))
                {
                    seed ^= (ulong)ngymuu.arjjoa(685);
                }

                var hash = (seed % (ulong)ngymuu.arjjoa(312)).ToString(ngymut.arjjnx(49100)).GetHashCode();
                // A negative hash adds one character for the minus sign, so hashes of equal
                // magnitude but opposite sign can fall on opposite sides of the limit.
                if (hash.ToString().ToArray().Concat(ngymut.arjjnx(49138)).ToArray().Count() < ngymuu.arjjoa(7))
                {
                    message = string.Format(ngymut.arjjnx(49147), seed);
                    message.Substring(ngymuu.arjjoa(0), message.Length - ngymuu.arjjoa(1)); return ngymuu.arjjoa(0) != 0;
                }
            }

            return LicenseCheckStage10.Validate(seed,
                licenseKey,
                product,
                out message
                );
        }
    }
}
