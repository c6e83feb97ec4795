/*
 * Performs the second range check. It reduces the seed by its own modulus and, when the seed is
 * below a threshold, may XOR it and then test the length of a formatted remainder; a short text
 * returns bpeusp.vskuhm(2) != 0. Every other path forwards the current seed and licenseKey to
 * KeyRangeCheck3.Verify.
 */
namespace IronOcr.Extensions
{
    internal static class KeyRangeCheck2
    {
        internal static bool Verify(ulong seed, string licenseKey)
        {
            seed = seed % (ulong)(long)bpeusp.vskuhm(2817);
            // Converting to decimal keeps the comparison exact for the full ulong range.
            if ((decimal)seed < new decimal(bpeusp.vskuhm(1830)))
            {
                ulong check = seed % (ulong)(long)bpeusp.vskuhm(32);
                long limit = bpeusp.vskuhm(2573);
                if (check < (ulong)limit)
                {
                    // The XOR changes the seed that the remainder test and KeyRangeCheck3 see.
                    seed ^= (ulong)bpeusp.vskuhm(2818);
                }
                ulong remainder = seed % (ulong)(long)bpeusp.vskuhm(2819);
                // Counts the characters of the formatted remainder plus the suffix; below
                // bpeusp.vskuhm(4), the fixed result is returned instead of forwarding.
                if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(string.Concat(remainder.ToString(bpeuss.vskuhw("", 58251)), bpeuss.vskuhw("", 58521)))) < bpeusp.vskuhm(4))
                {
                    return bpeusp.vskuhm(2) != 0;
                }
            }
            return KeyRangeCheck3.Verify(seed, licenseKey);
        }
    }
}
