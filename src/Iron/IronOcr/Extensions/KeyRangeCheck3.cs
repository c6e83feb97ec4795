/*
 * Performs the third range check. The seed is reduced, and if it is under a threshold it may be
 * XORed when its remainder is below a limit. A formatted remainder shorter than bpeusp.vskuhm(4)
 * characters then returns a fixed result. Otherwise the seed, as changed here, goes to
 * KeyRangeCheck4.Verify.
 */
namespace IronOcr.Extensions
{
    internal static class KeyRangeCheck3
    {
        internal static bool Verify(ulong seed, string licenseKey)
        {
            seed = seed % (ulong)(long)bpeusp.vskuhm(2820);
            // The decimal comparison is exact, so no seed value is rounded before the test.
            if ((decimal)seed < new decimal(bpeusp.vskuhm(2057)))
            {
                ulong check = seed % (ulong)(long)bpeusp.vskuhm(2599);
                long limit = bpeusp.vskuhm(19);
                if (check < (ulong)limit)
                {
                    // From here on the XORed seed is used both for the remainder and for the
                    // forwarded call.
                    seed ^= (ulong)bpeusp.vskuhm(2821);
                }
                ulong remainder = seed % (ulong)(long)bpeusp.vskuhm(2822);
                // The character count is the Length of the concatenation; a short result stops the
                // chain here.
                if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(string.Concat(remainder.ToString(bpeuss.vskuhw("", 58409)), bpeuss.vskuhw("", 58638)))) < bpeusp.vskuhm(4))
                {
                    return bpeusp.vskuhm(2) != 0;
                }
            }
            return KeyRangeCheck4.Verify(seed, licenseKey);
        }
    }
}
