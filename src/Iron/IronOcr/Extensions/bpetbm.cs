using System.Linq;

namespace IronOcr.Extensions
{
    internal static class bpetbm
    {
        internal static bool rpuroy(ulong key, string first, string second, System.Reflection.Assembly assembly, out string message)
        {
            int hash = default(int);
            message = null;

            // Because key is reduced here, every later comparison in the first loop sees a value
            // smaller than the divisor; a zero entry throws DivideByZeroException instead.
            key %= (ulong)(long)bpeusp.vskuhm(2453);

            int state = bpeusp.vskuhm(49);
            int step = -15;
            while (true)
            {
                step ^= bpeusp.vskuhm(911);
                int branch = step + 119;
                if (branch == 0)
                {
                    int offset = state - 115;
                    if (offset == 0)
                    {
                        if (key % (ulong)(long)bpeusp.vskuhm(2366) >= (ulong)(long)bpeusp.vskuhm(1))
                        {
                            break;
                        }
                        state = 12;
                    }
                    else if (offset == 1)
                    {
                        if (key >= (ulong)(long)bpeusp.vskuhm(2454))
                        {
                            return bpetbn.fuwrtf(key, first, second, assembly, out message);
                        }
                        state = 9;
                    }
                    else if (offset == 2)
                    {
                        state = 15;
                    }
                    else if (offset == 3)
                    {
                        key ^= (ulong)bpeusp.vskuhm(2455);
                        break;
                    }
                    else
                    {
                        step = -10;
                        continue;
                    }
                }
                else if (branch == 1)
                {
                    step = bpeulr.cjuqiw(83);
                    continue;
                }
                else if (branch == 2)
                {
                    state = bpeusp.vskuhm(49);
                    step = -15;
                    continue;
                }
                else if (branch != 3)
                {
                    step = bpeswh.lfpbwt(70);
                    continue;
                }
                state ^= bpeusp.vskuhm(1151);
                step = bpeswh.lfpbwt(70);
            }

            ulong remainder = key % (ulong)(long)bpeusp.vskuhm(2456);
            int check = bpeswh.lfpbwt(73);
            while (true)
            {
                check ^= bpeusp.vskuhm(173);
                switch (check)
                {
                    case -114:
                        // Enumerable.Count over the char array is just the string length, for
                        // example 3 for "-12" plus the suffix length, compared against a looked-up
                        // minimum.
                        if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + bpeuss.vskuhw("", 57923))) >= bpeusp.vskuhm(4))
                        {
                            return bpetbn.fuwrtf(key, first, second, assembly, out message);
                        }
                        check = bpeuhn.ifvawu(119);
                        break;
                    case -113:
                        // The format string comes from bpeuss, so the text that is hashed, and
                        // therefore hash, depends on that entry as well as on remainder.
                        hash = remainder.ToString(bpeuss.vskuhw("", 59685)).GetHashCode();
                        check = -14;
                        break;
                    case -112:
                        check = -20;
                        break;
                    case -111:
                        message = string.Format(bpeuss.vskuhw("", 58874), key);
                        check = -18;
                        break;
                    case -110:
                        // This exit does not consult key or message; it only tests the table entry
                        // against zero.
                        return bpeusp.vskuhm(2) != 0;
                    default:
                        check = bpeswh.lfpbwt(73);
                        break;
                }
            }
        }
    }
}
