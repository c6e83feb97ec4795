using System.Linq;

namespace IronOcr.Extensions
{
    internal static class bpetbp
    {
        internal static bool cmumsi(ulong key, string first, string second, System.Reflection.Assembly assembly, out string message)
        {
            int hash = default(int);
            message = null;

            // The reduction runs once, so a bound compared below only matters if it lies under
            // this divisor: with a divisor of 100 and a bound of 150, no reduced key reaches the
            // bound and that forward never fires.
            key %= (ulong)(long)bpeusp.vskuhm(2464);

            int state = bpeusp.vskuhm(6);
            int step = -6;
            while (true)
            {
                step ^= bpeusp.vskuhm(911);
                int branch = step + 124;
                if (branch == 0)
                {
                    int offset = state - 119;
                    if (offset == 0)
                    {
                        // Only a remainder at or above the threshold breaks out with key
                        // untouched; otherwise state is set to 6, which only becomes a case again
                        // after a later XOR of state.
                        if (key % (ulong)(long)bpeusp.vskuhm(2466) >= (ulong)(long)bpeusp.vskuhm(3))
                        {
                            break;
                        }
                        state = 6;
                    }
                    else if (offset == 1)
                    {
                        state = bpeusp.vskuhm(5);
                    }
                    else if (offset == 2)
                    {
                        if (key >= (ulong)(long)bpeusp.vskuhm(2465))
                        {
                            return bpetbq.isvaci(key, first, second, assembly, out message);
                        }
                        state = 11;
                    }
                    else if (offset == 3)
                    {
                        key ^= (ulong)bpeusp.vskuhm(2467);
                        break;
                    }
                    else
                    {
                        step = -5;
                        continue;
                    }
                }
                else if (branch == 1)
                {
                    step = bpeupv.hsyars(87);
                    continue;
                }
                else if (branch == 2)
                {
                    state = bpeusp.vskuhm(6);
                    step = -6;
                    continue;
                }
                else if (branch != 3)
                {
                    step = bpeswh.lfpbwt(64);
                    continue;
                }
                state ^= bpeusp.vskuhm(173);
                step = bpeswh.lfpbwt(64);
            }

            ulong remainder = key % (ulong)(long)bpeusp.vskuhm(90);
            int check = bpeusp.vskuhm(5);
            while (true)
            {
                check ^= bpeusp.vskuhm(904);
                switch (check)
                {
                    case 124:
                        // string.Format inserts key into a looked-up template, so the text depends
                        // on where that template places its placeholder.
                        message = string.Format(bpeuss.vskuhw("", 58864), key);
                        check = bpeusp.vskuhm(2962);
                        break;
                    case 125:
                        check = 6;
                        break;
                    case 126:
                        // Because hash is an int, its text is 1 to 11 characters long, such as 11
                        // for -2147483648, so this count is at most 11 plus the suffix length.
                        if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + bpeuss.vskuhw("", 63534))) >= bpeusp.vskuhm(4))
                        {
                            return bpetbq.isvaci(key, first, second, assembly, out message);
                        }
                        check = 7;
                        break;
                    case 127:
                        hash = remainder.ToString(bpeuss.vskuhw("", 58006)).GetHashCode();
                        check = 5;
                        break;
                    case 128:
                        return bpeusp.vskuhm(2) != 0;
                    default:
                        check = bpeusp.vskuhm(5);
                        break;
                }
            }
        }
    }
}
