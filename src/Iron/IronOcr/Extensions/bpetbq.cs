using System.Linq;

namespace IronOcr.Extensions
{
    internal static class bpetbq
    {
        internal static bool isvaci(ulong key, string first, string second, System.Reflection.Assembly assembly, out string message)
        {
            int hash = default(int);
            message = null;

            key %= (ulong)(long)bpeusp.vskuhm(2468);

            int state = bpeusp.vskuhm(4);
            int step = bpeusp.vskuhm(3);
            while (true)
            {
                // step starts from a looked-up seed and is XORed on each pass, so the first value
                // of branch, step - 119, is fixed entirely by two table entries.
                step ^= bpeusp.vskuhm(1830);
                int branch = step - 119;
                if (branch == 0)
                {
                    int offset = state - 116;
                    if (offset == 0)
                    {
                        if (key % (ulong)(long)bpeusp.vskuhm(2470) >= (ulong)(long)bpeusp.vskuhm(3))
                        {
                            break;
                        }
                        state = 1;
                    }
                    else if (offset == 1)
                    {
                        if (key >= (ulong)(long)bpeusp.vskuhm(2469))
                        {
                            return bpetbr.jlyufv(key, first, second, assembly, out message);
                        }
                        state = 2;
                    }
                    else if (offset == 2)
                    {
                        state = bpeusp.vskuhm(2);
                    }
                    else if (offset == 3)
                    {
                        key ^= (ulong)bpeusp.vskuhm(2471);
                        break;
                    }
                    else
                    {
                        step = 1;
                        continue;
                    }
                }
                else if (branch == 1)
                {
                    step = 0;
                    continue;
                }
                else if (branch == 2)
                {
                    state = bpeusp.vskuhm(4);
                    step = bpeusp.vskuhm(3);
                    continue;
                }
                else if (branch != 3)
                {
                    step = bpeusp.vskuhm(93);
                    continue;
                }
                state ^= bpeusp.vskuhm(3261);
                step = bpeusp.vskuhm(93);
            }

            // This modulo uses the possibly XORed key, so a mask wider than the first divisor can
            // change which remainder is hashed.
            ulong remainder = key % (ulong)(long)bpeusp.vskuhm(2472);
            int check = bpeusp.vskuhm(18);
            while (true)
            {
                check ^= bpeusp.vskuhm(158);
                switch (check)
                {
                    case 117:
                        // remainder is rendered with a looked-up numeric format, and the length
                        // test below measures the text of this string hash, not the remainder
                        // itself.
                        hash = remainder.ToString(bpeuss.vskuhw("", 59177)).GetHashCode();
                        check = bpeusp.vskuhm(6);
                        break;
                    case 118:
                        check = 4;
                        break;
                    case 119:
                        if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + bpeuss.vskuhw("", 60457))) >= bpeusp.vskuhm(4))
                        {
                            return bpetbr.jlyufv(key, first, second, assembly, out message);
                        }
                        check = 10;
                        break;
                    case 120:
                        message = string.Format(bpeuss.vskuhw("", 63248), key);
                        check = 11;
                        break;
                    case 121:
                        // Neither return here is computed from key: the two forwards return the
                        // callee's result, and this exit returns the table entry alone.
                        return bpeusp.vskuhm(2) != 0;
                    default:
                        check = bpeusp.vskuhm(18);
                        break;
                }
            }
        }
    }
}
