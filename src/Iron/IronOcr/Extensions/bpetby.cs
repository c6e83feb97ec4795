/*
 * Runs key through a reduction, two switch-driven loops and an optional XOR, ending either in its
 * own bool result or in a call to bpetbz.ummors with key, first, second, assembly and message. The
 * first loop uses token and step, re-XORed each round, to set scramble or forward early. The
 * second uses code to format message, hash the remainder and compare a length.
 */
namespace IronOcr.Extensions
{
     internal static class bpetby
     {
           internal static bool bnhgkc(ulong key, string first, string second, System.Reflection.Assembly assembly, out string message)
            {
                // Assigning message first satisfies the out contract on the paths that return
                // without formatting.
                message = null;
                key %= (ulong)bpeusp.vskuhm(2503);
                int step = bpeusp.vskuhm(3);
                int token = 1;
                bool? scramble = null;
                while (scramble == null)
                {
                    // Because the XOR comes before the switch, the literal values assigned to
                    // token below act as selectors only after XOR with vskuhm(2573) and
                    // subtraction of 114.
                    token ^= bpeusp.vskuhm(2573);
                    switch (token - 114)
                    {
                        case 0:
                            step = bpeusp.vskuhm(3);
                            token = 1;
                            break;
                        case 1:
                            token = 7;
                            break;
                        case 2:
                            switch (step)
                            {
                                case 121:
                                    step = 0;
                                    break;
                                case 122:
                                    if (key % (ulong)bpeusp.vskuhm(2505) >= (ulong)bpeusp.vskuhm(18))
                                    {
                                        scramble = false;
                                        continue;
                                    }
                                    step = bpeusp.vskuhm(6);
                                    break;
                                case 123:
                                    // An early forward passes the reduced key without the scramble
                                    // XOR.
                                    if (key >= (ulong)bpeusp.vskuhm(2504))
                                        return bpetbz.ummors(key, first, second, assembly, out message);
                                    step = 3;
                                    break;
                                case 124:
                                    scramble = true;
                                    continue;
                                // Setting token and continuing skips the step XOR after the inner
                                // switch, so step keeps its value into the next round.
                                default:
                                    token = bpeusp.vskuhm(1);
                                    continue;
                            }
                            step ^= bpeusp.vskuhm(1379);
                            token = bpeusp.vskuhm(2);
                            break;
                        case 3:
                            step ^= bpeusp.vskuhm(1379);
                            token = bpeusp.vskuhm(2);
                            break;
                        default:
                            token = bpeusp.vskuhm(2);
                            break;
                    }
                }

                if (scramble.Value)
                    key ^= (ulong)bpeusp.vskuhm(2506);
                // remainder is always below the vskuhm(2507) modulus and is used here only as text
                // for the hash.
                ulong remainder = key % (ulong)bpeusp.vskuhm(2507);
                int hash = 0;
                int code = bpeupv.hsyars(88);
                while (true)
                {
                    code ^= bpeusp.vskuhm(911);
                    switch (code)
                    {
                        case -115:
                            hash = remainder.ToString(bpeuss.vskuhw("", 58642)).GetHashCode();
                            code = -14;
                            break;
                        case -114:
                            // string.Format throws FormatException if this format string refers to
                            // an argument index above 0, since key is the only argument.
                            message = string.Format(bpeuss.vskuhw("", 59533), key);
                            code = -20;
                            break;
                        case -113:
                            if ((hash.ToString() + bpeuss.vskuhw("", 57351)).Length < bpeusp.vskuhm(4))
                            {
                                code = -13;
                                break;
                            }
                            // This forward uses key after the possible XOR, so it can differ from
                            // the key sent by the early forward.
                            return bpetbz.ummors(key, first, second, assembly, out message);
                        case -112:
                            code = bpeuhn.ifvawu(119);
                            break;
                        case -111:
                            return bpeusp.vskuhm(2) != 0;
                        default:
                            code = bpeupv.hsyars(88);
                            break;
                    }
                }
            }
     }
}
