using System.Linq;

namespace IronOcr.Extensions
{
    internal static class bpetbs
    {
        internal static bool lelngq(ulong key, string first, string second, System.Reflection.Assembly assembly, out string message)
        {
            int hash = default(int);
            message = null;

            key %= (ulong)(long)bpeusp.vskuhm(2476);

            int state = bpeupv.hsyars(88);
            int step = 10;
            while (true)
            {
                step ^= bpeusp.vskuhm(3261);
                int branch = step - 121;
                if (branch == 0)
                {
                    int offset = state + 116;
                    if (offset == 0)
                    {
                        if (key % (ulong)(long)bpeusp.vskuhm(37) >= (ulong)(long)bpeusp.vskuhm(6))
                        {
                            break;
                        }
                        state = -14;
                    }
                    else if (offset == 1)
                    {
                        if (key >= (ulong)(long)bpeusp.vskuhm(2477))
                        {
                            return bpetbt.nlseio(key, first, second, assembly, out message);
                        }
                        // A key below the bound does not end the stage here; state is reseeded
                        // from bpeswh and the loop keeps going.
                        state = bpeswh.lfpbwt(68);
                    }
                    else if (offset == 2)
                    {
                        state = -13;
                    }
                    else if (offset == 3)
                    {
                        // The mask applies to the reduced key, so bits above the divisor's width
                        // can come back, and the message below then shows the XORed value.
                        key ^= (ulong)bpeusp.vskuhm(2478);
                        break;
                    }
                    else
                    {
                        step = 13;
                        continue;
                    }
                }
                else if (branch == 1)
                {
                    step = 12;
                    continue;
                }
                else if (branch == 2)
                {
                    state = bpeupv.hsyars(88);
                    step = 10;
                    continue;
                }
                else if (branch != 3)
                {
                    step = bpeusp.vskuhm(93);
                    continue;
                }
                state ^= bpeusp.vskuhm(911);
                step = bpeusp.vskuhm(93);
            }

            ulong remainder = key % (ulong)(long)bpeusp.vskuhm(2479);
            int check = bpeusp.vskuhm(44);
            while (true)
            {
                check ^= bpeusp.vskuhm(173);
                switch (check)
                {
                    case 115:
                        check = 15;
                        break;
                    case 116:
                        // hash.ToString() yields 1 to 11 characters, so this test can only pass
                        // when the looked-up minimum is at most 11 plus the suffix length.
                        if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + bpeuss.vskuhw("", 60625))) >= bpeusp.vskuhm(4))
                        {
                            return bpetbt.nlseio(key, first, second, assembly, out message);
                        }
                        check = 9;
                        break;
                    case 117:
                        // The template comes from bpeuss and receives key as its only argument.
                        message = string.Format(bpeuss.vskuhw("", 59832), key);
                        check = 11;
                        break;
                    case 118:
                        hash = remainder.ToString(bpeuss.vskuhw("", 61409)).GetHashCode();
                        check = 8;
                        break;
                    case 119:
                        // The result of this exit does not depend on any argument, only on whether
                        // the looked-up entry is nonzero.
                        return bpeusp.vskuhm(2) != 0;
                    default:
                        check = bpeusp.vskuhm(44);
                        break;
                }
            }
        }
    }
}
