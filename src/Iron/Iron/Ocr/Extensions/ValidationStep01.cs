/*
 * Begins an eighteen-step validation chain: each step reduces the seed modulo a value from
 * sdruhn.aaxlig, may XOR it, and either returns early with its own message or returns whatever the
 * next step produces.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class ValidationStep01
    {
        internal static bool Validate(ulong seed, string key, sdrtqp kind, out string message)
        {
            seed %= (ulong)sdruhn.aaxlig(766);
            if (seed < (ulong)sdruhn.aaxlig(767))
            {
                if (seed % (ulong)sdruhn.aaxlig(126) < (ulong)sdruhn.aaxlig(4))
                {
                    seed ^= (ulong)sdruhn.aaxlig(768);
                }

                var tamper = (seed % (ulong)sdruhn.aaxlig(769)).ToString(sdruhm.aaxlid(34215)).GetHashCode();

                if (((tamper.ToString() + sdruhm.aaxlid(34211)).ToArray()).Count() < sdruhn.aaxlig(6))
                {
                    // The message formats this step's seed after its modulo and optional XOR, not
                    // the seed the caller passed in.
                    message = string.Format(sdruhm.aaxlid(34230), seed);
                    message.Substring(sdruhn.aaxlig(0), message.Length - sdruhn.aaxlig(1));
                    return sdruhn.aaxlig(0) != 0;
                }
            }
            return ValidationStep02.Validate(seed, key, kind, out message);
        }
    }
}
