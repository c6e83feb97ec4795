using System.Linq;

namespace IronOcr.Extensions
{
    internal static class bpetbr
    {
        internal static bool jlyufv(ulong key, string first, string second, System.Reflection.Assembly assembly, out string message)
        {
            int hash = default(int);
            message = null;

            // The XOR case breaks at once, so every comparison in the first loop works on a value
            // below this divisor.
            key %= (ulong)(long)bpeusp.vskuhm(2473);

            int state = bpeswh.lfpbwt(73);
            int step = 12;
            while (true)
            {
                step ^= bpeusp.vskuhm(158);
                int branch = step - 123;
                if (branch == 0)
                {
                    int offset = state + 124;
                    if (offset == 0)
                    {
                        // The threshold here uses the same bpeusp index as the step resets and the
                        // remainder divisor below, so changing that entry affects all three.
                        if (key % (ulong)(long)bpeusp.vskuhm(236) >= (ulong)(long)bpeusp.vskuhm(21))
                        {
                            break;
                        }
                        state = -14;
                    }
                    else if (offset == 1)
                    {
                        state = -16;
                    }
                    else if (offset == 2)
                    {
                        if (key >= (ulong)(long)bpeusp.vskuhm(2474))
                        {
                            return bpetbs.lelngq(key, first, second, assembly, out message);
                        }
                        state = -15;
                    }
                    else if (offset == 3)
                    {
                        key ^= (ulong)bpeusp.vskuhm(2475);
                        break;
                    }
                    else
                    {
                        step = bpeusp.vskuhm(93);
                        continue;
                    }
                }
                else if (branch == 1)
                {
                    step = 14;
                    continue;
                }
                else if (branch == 2)
                {
                    state = bpeswh.lfpbwt(73);
                    step = 12;
                    continue;
                }
                else if (branch != 3)
                {
                    step = bpeusp.vskuhm(21);
                    continue;
                }
                state ^= bpeusp.vskuhm(1153);
                step = bpeusp.vskuhm(21);
            }

            ulong remainder = key % (ulong)(long)bpeusp.vskuhm(21);
            int check = bpeulr.cjuqiw(77);
            while (true)
            {
                check ^= bpeusp.vskuhm(1153);
                switch (check)
                {
                    case -121:
                        check = -14;
                        break;
                    case -120:
                        // If this case runs before the hash case, it measures the text of 0; after
                        // it, the length depends on the sign and size of hash, from 1 to 11
                        // characters.
                        if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + bpeuss.vskuhw("", 61231))) >= bpeusp.vskuhm(4))
                        {
                            return bpetbs.lelngq(key, first, second, assembly, out message);
                        }
                        check = bpeupv.hsyars(91);
                        break;
                    case -119:
                        hash = remainder.ToString(bpeuss.vskuhw("", 62598)).GetHashCode();
                        check = -3;
                        break;
                    case -118:
                        // message is filled from key, not from remainder or hash; if the method
                        // then ends by forwarding, the callee's message replaces it.
                        message = string.Format(bpeuss.vskuhw("", 60583), key);
                        check = -2;
                        break;
                    case -117:
                        // The table entry alone decides this result.
                        return bpeusp.vskuhm(2) != 0;
                    default:
                        check = bpeulr.cjuqiw(77);
                        break;
                }
            }
        }
    }
}
