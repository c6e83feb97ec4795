/*
 * Performs the first range check on the seed. The seed is reduced by a modulus, and only values
 * below a threshold are tested further. Within that range the seed may be XORed, and then a short
 * remainder text returns a fixed result. In every other case the method passes the seed, as
 * reduced and possibly XORed here, to KeyRangeCheck2.Verify.
 */
namespace IronOcr.Extensions
{
    internal static class KeyRangeCheck1
    {
        internal static bool Verify(ulong seed, string licenseKey)
        {
            seed = seed % (ulong)(long)bpeusp.vskuhm(2814);
            // The decimal comparison is exact for any ulong, so large seeds are not rounded.
            if ((decimal)seed < new decimal(bpeusp.vskuhm(165)))
            {
                ulong check = seed % (ulong)(long)bpeusp.vskuhm(2327);
                long limit = bpeusp.vskuhm(161);
                if (check < (ulong)limit)
                {
                    // The XORed seed is both the one tested below and the one passed on.
                    seed ^= (ulong)bpeusp.vskuhm(2815);
                }
                ulong remainder = seed % (ulong)(long)bpeusp.vskuhm(2816);
                // The character count equals the Length of the formatted remainder plus the
                // suffix; fewer than bpeusp.vskuhm(4) ends the chain with a fixed result.
                if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(string.Concat(remainder.ToString(bpeuss.vskuhw("", 58293)), bpeuss.vskuhw("", 57413)))) < bpeusp.vskuhm(4))
                {
                    return bpeusp.vskuhm(2) != 0;
                }
            }
            return KeyRangeCheck2.Verify(seed, licenseKey);
        }
    }
}
