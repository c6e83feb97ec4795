/*
 * Reduces key, walks it through two switch-driven loops and then either returns a bool of its own
 * or passes key, first, second, assembly and message on to bpetbw.suunqw. The first loop, steered
 * by token and step, settles the nullable scramble flag or forwards early. The second, steered by
 * code, fills message, hashes the remainder's text and tests a length before forwarding or
 * returning.
 */
namespace IronOcr.Extensions
{
     internal static class bpetbv
     {
           /// <summary>
           /// message comes back null unless the formatting case below ran or bpetbw.suunqw
           /// assigned it; first, second and assembly reach that call unchanged.
           /// </summary>
           internal static bool caoqgn(ulong key, string first, string second, System.Reflection.Assembly assembly, out string message)
            {
                message = null;
                // From here on key is below this modulus, which bounds the threshold and remainder
                // tests; a zero modulus would throw DivideByZeroException.
                key %= (ulong)bpeusp.vskuhm(2489);
                int step = bpeusp.vskuhm(21);
                int token = bpeusp.vskuhm(1);
                bool? scramble = null;
                // A continue in the inner switch re-tests this condition, so assigning scramble
                // ends the loop at once; the only other way out is the early return.
                while (scramble == null)
                {
                    token ^= bpeusp.vskuhm(1151);
                    switch (token - 121)
                    {
                        case 0:
                            step = bpeusp.vskuhm(21);
                            token = bpeusp.vskuhm(1);
                            break;
                        case 1:
                            token = 0;
                            break;
                        case 2:
                            switch (step)
                            {
                                case 117:
                                    // This forward sends key after only the modulo reduction,
                                    // before any scramble XOR is applied.
                                    if (key >= (ulong)bpeusp.vskuhm(2490))
                                        return bpetbw.suunqw(key, first, second, assembly, out message);
                                    step = 11;
                                    break;
                                case 118:
                                    step = 10;
                                    break;
                                case 119:
                                    if (key % (ulong)bpeusp.vskuhm(2491) >= (ulong)bpeusp.vskuhm(44))
                                    {
                                        scramble = false;
                                        continue;
                                    }
                                    step = bpeusp.vskuhm(5);
                                    break;
                                case 120:
                                    scramble = true;
                                    continue;
                                default:
                                    token = 3;
                                    continue;
                            }
                            step ^= bpeusp.vskuhm(173);
                            token = bpeusp.vskuhm(0);
                            break;
                        case 3:
                            step ^= bpeusp.vskuhm(173);
                            token = bpeusp.vskuhm(0);
                            break;
                        default:
                            token = bpeusp.vskuhm(0);
                            break;
                    }
                }

                // The remainder and the later forward therefore use the XORed key on the true path
                // and the merely reduced key on the false path.
                if (scramble.Value)
                    key ^= (ulong)bpeusp.vskuhm(2492);
                ulong remainder = key % (ulong)bpeusp.vskuhm(2493);
                int hash = 0;
                int code = bpeupv.hsyars(88);
                while (true)
                {
                    code ^= bpeusp.vskuhm(1830);
                    switch (code)
                    {
                        case -122:
                            message = string.Format(bpeuss.vskuhw("", 61376), key);
                            code = -14;
                            break;
                        case -121:
                            code = bpeupv.hsyars(91);
                            break;
                        case -120:
                            hash = remainder.ToString(bpeuss.vskuhw("", 62769)).GetHashCode();
                            code = -15;
                            break;
                        case -119:
                            // If this case ran before the hashing case, hash would still be 0, and
                            // its text "0" adds one character to the suffix's length.
                            if ((hash.ToString() + bpeuss.vskuhw("", 60814)).Length < bpeusp.vskuhm(4))
                            {
                                code = -2;
                                break;
                            }
                            return bpetbw.suunqw(key, first, second, assembly, out message);
                        case -118:
                            return bpeusp.vskuhm(2) != 0;
                        default:
                            code = bpeupv.hsyars(88);
                            break;
                    }
                }
            }
     }
}
