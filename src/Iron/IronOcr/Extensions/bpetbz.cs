/*
 * Reduces key and walks it through two switch-driven state loops, finishing with its own bool or
 * with bpetca.cwkbhx called on key, first, second, assembly and message. In the first loop token
 * and step, re-XORed each pass, decide whether key is XORed or forwarded at once. The second loop,
 * driven by code, fills message, derives a hash from the remainder and tests a length before
 * forwarding or returning.
 */
namespace IronOcr.Extensions
{
     internal static class bpetbz
     {
           internal static bool ummors(ulong key, string first, string second, System.Reflection.Assembly assembly, out string message)
            {
                message = null;
                key %= (ulong)bpeusp.vskuhm(2508);
                int step = bpeswh.lfpbwt(70);
                int token = 12;
                bool? scramble = null;
                while (scramble == null)
                {
                    token ^= bpeusp.vskuhm(158);
                    // After the XOR, token 123 lands on case 0, which restarts step and token, and
                    // token 124 reaches the step switch.
                    switch (token - 123)
                    {
                        case 0:
                            step = bpeswh.lfpbwt(70);
                            token = 12;
                            break;
                        case 1:
                            switch (step)
                            {
                                case -121:
                                    if (key >= (ulong)bpeusp.vskuhm(2509))
                                        return bpetca.cwkbhx(key, first, second, assembly, out message);
                                    step = -5;
                                    break;
                                case -120:
                                    // A reduced key whose remainder by vskuhm(150) is at least
                                    // vskuhm(1) leaves key without the XOR and ends the loop.
                                    if (key % (ulong)bpeusp.vskuhm(150) >= (ulong)bpeusp.vskuhm(1))
                                    {
                                        scramble = false;
                                        continue;
                                    }
                                    step = -7;
                                    break;
                                case -119:
                                    step = -6;
                                    break;
                                case -118:
                                    scramble = true;
                                    continue;
                                default:
                                    // The default sets token and continues past the step XOR, so
                                    // step is unchanged on the next pass.
                                    token = bpeusp.vskuhm(21);
                                    continue;
                            }
                            step ^= bpeusp.vskuhm(142);
                            token = bpeusp.vskuhm(49);
                            break;
                        case 2:
                            token = 15;
                            break;
                        case 3:
                            step ^= bpeusp.vskuhm(142);
                            token = bpeusp.vskuhm(49);
                            break;
                        default:
                            token = bpeusp.vskuhm(49);
                            break;
                    }
                }

                if (scramble.Value)
                    key ^= (ulong)bpeusp.vskuhm(2510);
                ulong remainder = key % (ulong)bpeusp.vskuhm(2511);
                int hash = 0;
                // code starts from vskuhm(93) and is XORed with vskuhm(3261) before each switch,
                // so the XOR result, not the raw value, chooses among cases 120 to 124.
                int code = bpeusp.vskuhm(93);
                while (true)
                {
                    code ^= bpeusp.vskuhm(3261);
                    switch (code)
                    {
                        case 120:
                            message = string.Format(bpeuss.vskuhw("", 62421), key);
                            code = bpeusp.vskuhm(44);
                            break;
                        case 121:
                            // hash comes from string.GetHashCode on the formatted remainder, which
                            // is not guaranteed stable across runtimes and on .NET Core changes
                            // from process to process.
                            hash = remainder.ToString(bpeuss.vskuhw("", 58138)).GetHashCode();
                            code = 13;
                            break;
                        case 122:
                            code = 12;
                            break;
                        case 123:
                            // A hash of 0 gives "0", one character, so the suffix must supply the
                            // rest of the vskuhm(4) length for this to forward.
                            if ((hash.ToString() + bpeuss.vskuhw("", 61364)).Length < bpeusp.vskuhm(4))
                            {
                                code = 14;
                                break;
                            }
                            return bpetca.cwkbhx(key, first, second, assembly, out message);
                        case 124:
                            // Any nonzero vskuhm(2) result becomes true.
                            return bpeusp.vskuhm(2) != 0;
                        default:
                            code = bpeusp.vskuhm(93);
                            break;
                    }
                }
            }
     }
}
