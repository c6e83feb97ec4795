/*
 * Reduces key and sends it through two switch loops whose selectors are XORed every pass, ending
 * in its own bool or in bpetcg.vxxreh called with key, first, second, assembly and message. The
 * first loop decides on the scramble XOR, or forwards early when the reduced key reaches a
 * threshold. The second formats message, hashes the remainder's text and forwards when a length
 * test passes.
 */
namespace IronOcr.Extensions
{
     internal static class bpetcf
     {
           internal static bool vyuqxg(ulong key, string first, string second, System.Reflection.Assembly assembly, out string message)
            {
                message = null;
                // After this step key lies below vskuhm(2534); a zero modulus throws
                // DivideByZeroException.
                key %= (ulong)bpeusp.vskuhm(2534);
                int step = bpeswh.lfpbwt(73);
                int token = -3;
                bool? scramble = null;
                while (scramble == null)
                {
                    token ^= bpeusp.vskuhm(904);
                    // Offset 125 maps token -125 after the XOR to the step switch and token -123
                    // to the reset of step and token.
                    switch (token + 125)
                    {
                        case 0:
                            // With offset 114, step -114 runs the threshold test, -112 the modulo
                            // test and -111 sets scramble to true.
                            switch (step + 114)
                            {
                                case 0:
                                    if (key >= (ulong)bpeusp.vskuhm(2535))
                                        return bpetcg.vxxreh(key, first, second, assembly, out message);
                                    step = -19;
                                    break;
                                case 1:
                                    step = -14;
                                    break;
                                case 2:
                                    if (key % (ulong)bpeusp.vskuhm(2536) >= (ulong)bpeusp.vskuhm(4))
                                    {
                                        scramble = false;
                                        continue;
                                    }
                                    step = -20;
                                    break;
                                case 3:
                                    scramble = true;
                                    continue;
                                default:
                                    // continue skips the step XOR below, carrying step unchanged
                                    // into the next pass with token -2.
                                    token = -2;
                                    continue;
                            }
                            step ^= bpeusp.vskuhm(911);
                            token = bpeupv.hsyars(87);
                            break;
                        case 1:
                            token = -1;
                            break;
                        case 2:
                            step = bpeswh.lfpbwt(73);
                            token = -3;
                            break;
                        case 3:
                            step ^= bpeusp.vskuhm(911);
                            token = bpeupv.hsyars(87);
                            break;
                        default:
                            token = bpeupv.hsyars(87);
                            break;
                    }
                }

                // Only the true path alters key, and that altered key is what the remainder and
                // the final forward use.
                if (scramble.Value)
                    key ^= (ulong)bpeusp.vskuhm(2537);
                ulong remainder = key % (ulong)bpeusp.vskuhm(682);
                int hash = 0;
                int code = bpeusp.vskuhm(49);
                while (true)
                {
                    code ^= bpeusp.vskuhm(158);
                    switch (code)
                    {
                        case 124:
                            hash = remainder.ToString(bpeuss.vskuhw("", 59155)).GetHashCode();
                            code = 12;
                            break;
                        case 125:
                            code = 15;
                            break;
                        case 126:
                            // With hash still 0 the text is "0"; if the joined string is shorter
                            // than vskuhm(4) characters, code moves on to vskuhm(105).
                            if ((hash.ToString() + bpeuss.vskuhw("", 60366)).Length < bpeusp.vskuhm(4))
                            {
                                code = bpeusp.vskuhm(105);
                                break;
                            }
                            return bpetcg.vxxreh(key, first, second, assembly, out message);
                        case 127:
                            // message is assigned only here, so a return through vskuhm(2) that
                            // skipped this case leaves it null.
                            message = string.Format(bpeuss.vskuhw("", 61782), key);
                            code = 242;
                            break;
                        case 128:
                            return bpeusp.vskuhm(2) != 0;
                        default:
                            code = bpeusp.vskuhm(49);
                            break;
                    }
                }
            }
     }
}
