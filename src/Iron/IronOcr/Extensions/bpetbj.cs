/*
 * Runs one stage of a multi-step numeric key test. The key is reduced by a divisor looked up from
 * a table, and a state loop then either forwards everything to bpetbk.ydxheu or breaks, sometimes
 * after XORing the key. A second loop hashes a formatted remainder and may format message from the
 * key. It then either forwards or returns a bool taken from the table. Divisors, thresholds and
 * masks all come from bpeusp.vskuhm.
 */
using System.Linq;

namespace IronOcr.Extensions
{
    internal static class bpetbj
    {
        internal static bool nafbrf(ulong key, string first, string second, System.Reflection.Assembly assembly, out string message)
        {
            int hash = default(int);
            message = null;

            // The int entry is sign-extended to ulong, so an entry of -1 becomes
            // 18446744073709551615 and leaves every smaller key unchanged; an entry of 0 throws
            // DivideByZeroException.
            key %= (ulong)(long)bpeusp.vskuhm(2438);

            int state = bpeupv.hsyars(100);
            int step = -13;
            // Only the two breaks (the remainder test and the XOR case) or the forwarding return
            // leave this loop; every other branch rewrites step or state and goes round again.
            while (true)
            {
                step ^= bpeusp.vskuhm(1153);
                int branch = step + 125;
                if (branch == 0)
                {
                    state = bpeupv.hsyars(100);
                    step = -13;
                    continue;
                }
                if (branch == 1)
                {
                    step = -15;
                    continue;
                }
                if (branch == 2)
                {
                    if (state == -117)
                    {
                        if (key % (ulong)(long)bpeusp.vskuhm(2440) >= (ulong)(long)bpeusp.vskuhm(4))
                        {
                            break;
                        }
                        state = bpeulr.cjuqiw(83);
                    }
                    else if (state == -116)
                    {
                        if (key >= (ulong)(long)bpeusp.vskuhm(2439))
                        {
                            // first, second and assembly are not read in this method; they reach
                            // the next stage as given, and its bool and message become this
                            // method's result.
                            return bpetbk.ydxheu(key, first, second, assembly, out message);
                        }
                        state = -14;
                    }
                    else if (state == -115)
                    {
                        state = -12;
                    }
                    else if (state == -114)
                    {
                        key ^= (ulong)bpeusp.vskuhm(2441);
                        break;
                    }
                    else
                    {
                        step = -10;
                        continue;
                    }
                }
                else if (branch != 3)
                {
                    step = bpeupv.hsyars(88);
                    continue;
                }
                state ^= bpeusp.vskuhm(1379);
                step = bpeupv.hsyars(88);
            }

            ulong remainder = key % (ulong)(long)bpeusp.vskuhm(2442);
            int check = bpeupv.hsyars(88);
            while (true)
            {
                check ^= bpeusp.vskuhm(1379);
                switch (check)
                {
                    case -122:
                        // Counts the characters of the hash text plus a table string; hash is
                        // still 0 if this case comes before the hash case, so the text is then
                        // "0", one character.
                        if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + bpeuss.vskuhw("", 62065))) >= bpeusp.vskuhm(4))
                        {
                            return bpetbk.ydxheu(key, first, second, assembly, out message);
                        }
                        check = -2;
                        break;
                    case -121:
                        message = string.Format(bpeuss.vskuhw("", 59274), key);
                        check = -13;
                        break;
                    case -120:
                        check = -15;
                        break;
                    case -119:
                        hash = remainder.ToString(bpeuss.vskuhw("", 57638)).GetHashCode();
                        check = -1;
                        break;
                    case -118:
                        return bpeusp.vskuhm(2) != 0;
                    default:
                        check = bpeupv.hsyars(88);
                        break;
                }
            }
        }
    }
}
