/*
 * Applies a modulo reduction, then a state loop that picks whether key is XORed, then a second
 * state loop that formats message and tests a hash length. It then returns its own bool or calls
 * bpetcb.vmqpab with key, first, second, assembly and message. Both loops steer with XORed
 * selectors, and either may forward: the first as soon as the reduced key meets a threshold, the
 * second when the length test passes.
 */
namespace IronOcr.Extensions
{
     internal static class bpetca
     {
           internal static bool cwkbhx(ulong key, string first, string second, System.Reflection.Assembly assembly, out string message)
            {
                message = null;
                key %= (ulong)bpeusp.vskuhm(2512);
                int step = bpeswh.lfpbwt(73);
                int token = 5;
                bool? scramble = null;
                while (scramble == null)
                {
                    token ^= bpeusp.vskuhm(158);
                    // Offset 116 maps token 116 after the XOR to the step switch and token 118 to
                    // the reset of step and token.
                    switch (token - 116)
                    {
                        case 0:
                            // Adding 121 to step means step -121 runs the threshold test, -119 the
                            // modulo test and -118 sets scramble.
                            switch (step + 121)
                            {
                                case 0:
                                    if (key >= (ulong)bpeusp.vskuhm(2513))
                                        return bpetcb.vmqpab(key, first, second, assembly, out message);
                                    step = -3;
                                    break;
                                case 1:
                                    step = -4;
                                    break;
                                case 2:
                                    if (key % (ulong)bpeusp.vskuhm(2514) >= (ulong)bpeusp.vskuhm(6))
                                    {
                                        scramble = false;
                                        continue;
                                    }
                                    step = bpeswh.lfpbwt(75);
                                    break;
                                case 3:
                                    scramble = true;
                                    continue;
                                default:
                                    token = bpeusp.vskuhm(5);
                                    continue;
                            }
                            // Breaks out of the step switch fall through to this XOR and a reset
                            // of token to vskuhm(1).
                            step ^= bpeusp.vskuhm(2573);
                            token = bpeusp.vskuhm(1);
                            break;
                        case 1:
                            token = 7;
                            break;
                        case 2:
                            step = bpeswh.lfpbwt(73);
                            token = 5;
                            break;
                        case 3:
                            step ^= bpeusp.vskuhm(2573);
                            token = bpeusp.vskuhm(1);
                            break;
                        default:
                            token = bpeusp.vskuhm(1);
                            break;
                    }
                }

                // On the false path the reduced key goes on unchanged to the remainder and the
                // later forward.
                if (scramble.Value)
                    key ^= (ulong)bpeusp.vskuhm(2515);
                ulong remainder = key % (ulong)bpeusp.vskuhm(2516);
                int hash = 0;
                // code starts at vskuhm(4) and is XORed with vskuhm(2573) each pass; an unmatched
                // value restarts it from vskuhm(4).
                int code = bpeusp.vskuhm(4);
                while (true)
                {
                    code ^= bpeusp.vskuhm(2573);
                    switch (code)
                    {
                        case 119:
                            hash = remainder.ToString(bpeuss.vskuhw("", 59082)).GetHashCode();
                            code = bpeusp.vskuhm(91);
                            break;
                        case 120:
                            // If hash is still 0 here, its text "0" counts as one character toward
                            // the vskuhm(4) length.
                            if ((hash.ToString() + bpeuss.vskuhw("", 59032)).Length < bpeusp.vskuhm(4))
                            {
                                code = 13;
                                break;
                            }
                            return bpetcb.vmqpab(key, first, second, assembly, out message);
                        case 121:
                            // key is the only format argument, so a format string using an index
                            // above 0 would throw FormatException.
                            message = string.Format(bpeuss.vskuhw("", 63173), key);
                            code = 15;
                            break;
                        case 122:
                            code = 14;
                            break;
                        case 123:
                            return bpeusp.vskuhm(2) != 0;
                        default:
                            code = bpeusp.vskuhm(4);
                            break;
                    }
                }
            }
     }
}
