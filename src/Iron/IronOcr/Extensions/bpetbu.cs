using System.Linq;

namespace IronOcr.Extensions
{
    internal static class bpetbu
    {
        internal static bool ergxqc(ulong key, string first, string second, System.Reflection.Assembly assembly, out string message)
        {
            int hash = default(int);
            message = null;

            // A zero entry throws DivideByZeroException here; any nonzero entry, even a negative
            // one after sign extension, leaves key smaller than the divisor.
            key %= (ulong)(long)bpeusp.vskuhm(2485);

            int state = bpeusp.vskuhm(4);
            int step = 0;
            while (true)
            {
                step ^= bpeusp.vskuhm(1151);
                int branch = step - 119;
                if (branch == 0)
                {
                    state = bpeusp.vskuhm(4);
                    step = 0;
                    continue;
                }
                if (branch == 2)
                {
                    step = 3;
                    continue;
                }
                if (branch == 1)
                {
                    if (state == 122)
                    {
                        state = 2;
                    }
                    else if (state == 123)
                    {
                        if (key >= (ulong)(long)bpeusp.vskuhm(2486))
                        {
                            return bpetbv.caoqgn(key, first, second, assembly, out message);
                        }
                        state = 4;
                    }
                    else if (state == 124)
                    {
                        // If these entries were 10 and 6, reduced keys ending in 6 to 9 in base
                        // ten would break here untouched, and the others would move state to 5.
                        if (key % (ulong)(long)bpeusp.vskuhm(2487) >= (ulong)(long)bpeusp.vskuhm(6))
                        {
                            break;
                        }
                        state = 5;
                    }
                    else if (state == 125)
                    {
                        key ^= (ulong)bpeusp.vskuhm(2488);
                        break;
                    }
                    else
                    {
                        step = bpeusp.vskuhm(105);
                        continue;
                    }
                }
                else if (branch != 3)
                {
                    step = bpeusp.vskuhm(3);
                    continue;
                }
                state ^= bpeusp.vskuhm(1830);
                step = bpeusp.vskuhm(3);
            }

            // remainder is taken after any XOR, so it reflects the key that the message below also
            // shows.
            ulong remainder = key % (ulong)(long)bpeusp.vskuhm(91);
            int check = bpeupv.hsyars(94);
            while (true)
            {
                check ^= bpeusp.vskuhm(904);
                switch (check)
                {
                    case -116:
                        // The count is the length of hash's text plus the suffix, such as 2 for
                        // "-5" or 1 for the initial 0.
                        if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + bpeuss.vskuhw("", 57817))) >= bpeusp.vskuhm(4))
                        {
                            return bpetbv.caoqgn(key, first, second, assembly, out message);
                        }
                        check = -11;
                        break;
                    case -115:
                        hash = remainder.ToString(bpeuss.vskuhw("", 57614)).GetHashCode();
                        check = -9;
                        break;
                    case -114:
                        // Forwarding afterwards replaces this message with the callee's.
                        message = string.Format(bpeuss.vskuhw("", 59132), key);
                        check = -21;
                        break;
                    case -113:
                        check = -12;
                        break;
                    case -112:
                        // true only when the looked-up entry is nonzero.
                        return bpeusp.vskuhm(2) != 0;
                    default:
                        check = bpeupv.hsyars(94);
                        break;
                }
            }
        }
    }
}
