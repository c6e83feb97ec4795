/*
 * Performs the last range check before the chain leaves for bpetfg.ylrjjx. The seed is reduced by
 * bpeusp.vskuhm(198); under a threshold it may be XORed, and a formatted remainder shorter than
 * bpeusp.vskuhm(4) characters returns a fixed result. All other paths call bpetfg.ylrjjx with the
 * current seed and licenseKey.
 */
namespace IronOcr.Extensions
{
    internal static class KeyRangeCheck4
    {
        internal static bool Verify(ulong seed, string licenseKey)
        {
            seed = seed % (ulong)(long)bpeusp.vskuhm(198);
            // The decimal comparison is exact for any ulong.
            if ((decimal)seed < new decimal(bpeusp.vskuhm(12)))
            {
                ulong check = seed % (ulong)(long)bpeusp.vskuhm(2777);
                long limit = bpeusp.vskuhm(2823);
                if (check < (ulong)limit)
                {
                    // Changes the seed that both the remainder test and bpetfg.ylrjjx receive.
                    seed ^= (ulong)bpeusp.vskuhm(2824);
                }
                ulong remainder = seed % (ulong)(long)bpeusp.vskuhm(2825);
                // Counts characters of the formatted remainder plus the suffix; fewer than
                // bpeusp.vskuhm(4) returns early.
                if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(string.Concat(remainder.ToString(bpeuss.vskuhw("", 61425)), bpeuss.vskuhw("", 59722)))) < bpeusp.vskuhm(4))
                {
                    return bpeusp.vskuhm(2) != 0;
                }
            }
            return bpetfg.ylrjjx(seed, licenseKey);
        }
    }
}
