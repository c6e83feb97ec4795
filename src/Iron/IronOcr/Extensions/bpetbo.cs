using System.Linq;

namespace IronOcr.Extensions
{
    internal static class bpetbo
    {
        internal static bool mqkmff(ulong key, string first, string second, System.Reflection.Assembly assembly, out string message)
        {
            int hash = default(int);
            message = null;

            key %= (ulong)(long)bpeusp.vskuhm(2460);

            int state = bpeupv.hsyars(88);
            int step = bpeusp.vskuhm(105);
            while (true)
            {
                step ^= bpeusp.vskuhm(1151);
                int branch = step - 116;
                if (branch == 0)
                {
                    int offset = state + 118;
                    if (offset == 0)
                    {
                        // Keys at or above this bound skip the rest of this stage, including the
                        // remainder hash, and go straight to the next one with the three other
                        // arguments unchanged.
                        if (key >= (ulong)(long)bpeusp.vskuhm(2461))
                        {
                            return bpetbp.cmumsi(key, first, second, assembly, out message);
                        }
                        state = -15;
                    }
                    else if (offset == 1)
                    {
                        if (key % (ulong)(long)bpeusp.vskuhm(2462) >= (ulong)(long)bpeusp.vskuhm(7))
                        {
                            break;
                        }
                        state = -9;
                    }
                    else if (offset == 2)
                    {
                        state = -10;
                    }
                    else if (offset == 3)
                    {
                        // key is not reduced again after this XOR, so the XORed value, which can
                        // exceed the divisor, is what the remainder and message below see.
                        key ^= (ulong)bpeusp.vskuhm(2463);
                        break;
                    }
                    else
                    {
                        step = 12;
                        continue;
                    }
                }
                else if (branch == 1)
                {
                    step = 15;
                    continue;
                }
                else if (branch == 2)
                {
                    state = bpeupv.hsyars(88);
                    step = bpeusp.vskuhm(105);
                    continue;
                }
                else if (branch != 3)
                {
                    step = bpeusp.vskuhm(49);
                    continue;
                }
                state ^= bpeusp.vskuhm(1151);
                step = bpeusp.vskuhm(49);
            }

            ulong remainder = key % (ulong)(long)bpeusp.vskuhm(219);
            int check = bpeusp.vskuhm(44);
            while (true)
            {
                // check is XORed before the switch on every pass, so an assignment such as check =
                // 12 names the next case only after that XOR; unmatched values restart from the
                // looked-up seed.
                check ^= bpeusp.vskuhm(2607);
                switch (check)
                {
                    case 123:
                        check = 12;
                        break;
                    case 124:
                        message = string.Format(bpeuss.vskuhw("", 58394), key);
                        check = bpeusp.vskuhm(17);
                        break;
                    case 125:
                        hash = remainder.ToString(bpeuss.vskuhw("", 58171)).GetHashCode();
                        check = 9;
                        break;
                    case 126:
                        if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + bpeuss.vskuhw("", 61917))) >= bpeusp.vskuhm(4))
                        {
                            return bpetbp.cmumsi(key, first, second, assembly, out message);
                        }
                        check = 11;
                        break;
                    case 127:
                        // This is the only exit that does not forward; message is still null here
                        // unless the formatting case ran first.
                        return bpeusp.vskuhm(2) != 0;
                    default:
                        check = bpeusp.vskuhm(44);
                        break;
                }
            }
        }
    }
}
