/*
 * Third guard step, with the same modulo, optional XOR and length test as its neighbours before it
 * calls GuardStep04.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class GuardStep03
    {
        internal static void Run(ulong seed, string key, sdrtqp kind)
        {
            seed %= (ulong)sdruhn.aaxlig(850);
            if (seed < (ulong)sdruhn.aaxlig(851))
            {
                if (seed % (ulong)sdruhn.aaxlig(698) < (ulong)sdruhn.aaxlig(8))
                {
                    seed ^= (ulong)sdruhn.aaxlig(852);
                }

                var tamper = (seed % (ulong)sdruhn.aaxlig(585)).ToString(sdruhm.aaxlid(33810)).GetHashCode();

                // The count is the length of the hash's decimal text, one to eleven characters
                // with a minus sign when negative, plus the length of the appended suffix.
                if (((tamper.ToString() + sdruhm.aaxlid(33853)).ToArray()).Count() < sdruhn.aaxlig(6))
                {
                    return;
                }
            }
            GuardStep04.Run(seed, key, kind);
        }
    }
}
