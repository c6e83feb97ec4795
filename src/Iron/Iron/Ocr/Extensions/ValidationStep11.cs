/*
 * Eleventh validation step, which can end the chain with its own message or hand the seed on to
 * ValidationStep12.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class ValidationStep11
    {
        internal static bool Validate(ulong seed, string key, sdrtqp kind, out string message)
        {
            seed %= (ulong)sdruhn.aaxlig(809);
            if (seed < (ulong)sdruhn.aaxlig(810))
            {
                if (seed % (ulong)sdruhn.aaxlig(811) < (ulong)sdruhn.aaxlig(15))
                {
                    seed ^= (ulong)sdruhn.aaxlig(812);
                }

                // The remainder is formatted with this step's own sdruhm.aaxlid string before
                // hashing, and the hash stays local to this call.
                var tamper = (seed % (ulong)sdruhn.aaxlig(47)).ToString(sdruhm.aaxlid(34323)).GetHashCode();

                if (((tamper.ToString() + sdruhm.aaxlid(34351)).ToArray()).Count() < sdruhn.aaxlig(6))
                {
                    message = string.Format(sdruhm.aaxlid(34337), seed);
                    message.Substring(sdruhn.aaxlig(0), message.Length - sdruhn.aaxlig(1));
                    return sdruhn.aaxlig(0) != 0;
                }
            }
            return ValidationStep12.Validate(seed, key, kind, out message);
        }
    }
}
