using System.Linq;

namespace IronOcr.Extensions
{
    internal static class bpetbl
    {
        internal static bool fnmcet(ulong key, string first, string second, System.Reflection.Assembly assembly, out string message)
        {
            int hash = default(int);
            message = null;

            key %= (ulong)(long)bpeusp.vskuhm(2448);

            int state = bpeusp.vskuhm(3);
            int step = -16;
            while (true)
            {
                step ^= bpeusp.vskuhm(173);
                // step is XORed with a table entry on every pass before this sum is taken, so the
                // branch taken next depends on the assigned value XOR that entry, not on the
                // assigned value alone.
                int branch = step + 119;
                if (branch == 0)
                {
                    int offset = state - 117;
                    if (offset == 0)
                    {
                        state = 1;
                    }
                    else if (offset == 1)
                    {
                        if (key >= (ulong)(long)bpeusp.vskuhm(2449))
                        {
                            return bpetbm.rpuroy(key, first, second, assembly, out message);
                        }
                        state = 3;
                    }
                    else if (offset == 2)
                    {
                        if (key % (ulong)(long)bpeusp.vskuhm(2450) >= (ulong)(long)bpeusp.vskuhm(7))
                        {
                            break;
                        }
                        state = 12;
                    }
                    else if (offset == 3)
                    {
                        // The int mask is sign-extended in the default unchecked context, so a
                        // negative mask flips the upper 32 bits of key as well as the lower ones.
                        key ^= (ulong)bpeusp.vskuhm(2451);
                        break;
                    }
                    else
                    {
                        step = -9;
                        continue;
                    }
                }
                else if (branch == 1)
                {
                    step = bpeupv.hsyars(94);
                    continue;
                }
                else if (branch == 2)
                {
                    state = bpeusp.vskuhm(3);
                    step = -16;
                    continue;
                }
                else if (branch != 3)
                {
                    step = bpeupv.hsyars(100);
                    continue;
                }
                state ^= bpeusp.vskuhm(2573);
                step = bpeupv.hsyars(100);
            }

            // Only this remainder, not key itself, is formatted and hashed below.
            ulong remainder = key % (ulong)(long)bpeusp.vskuhm(2452);
            int check = bpeswh.lfpbwt(70);
            while (true)
            {
                check ^= bpeusp.vskuhm(904);
                switch (check)
                {
                    case -116:
                        // message keeps this formatted copy of key only if the method ends at the
                        // table return; a forwarding return hands back the callee's message
                        // instead.
                        message = string.Format(bpeuss.vskuhw("", 63390), key);
                        check = -21;
                        break;
                    case -115:
                        if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + bpeuss.vskuhw("", 58961))) >= bpeusp.vskuhm(4))
                        {
                            return bpetbm.rpuroy(key, first, second, assembly, out message);
                        }
                        check = -9;
                        break;
                    case -114:
                        check = -11;
                        break;
                    case -113:
                        hash = remainder.ToString(bpeuss.vskuhw("", 58894)).GetHashCode();
                        check = bpeupv.hsyars(94);
                        break;
                    case -112:
                        // Returns true exactly when the looked-up entry is nonzero, independent of
                        // key and of the strings passed in.
                        return bpeusp.vskuhm(2) != 0;
                    default:
                        check = bpeswh.lfpbwt(70);
                        break;
                }
            }
        }
    }
}
