/*
 * Reduces key and drives it through two switch-based loops, ending in its own bool result or a
 * call to bpetcd.qlifuq with key, first, second, assembly and message. The first loop moves token
 * and step through XOR updates until scramble is set, or until the reduced key meets a threshold
 * and forwards early. The second moves code through formatting message, hashing the remainder's
 * text and a length test.
 */
namespace IronOcr.Extensions
{
     internal static class bpetcc
     {
           internal static bool cdpeez(ulong key, string first, string second, System.Reflection.Assembly assembly, out string message)
            {
                message = null;
                // The reduced key is below the modulus vskuhm(2521); a zero modulus would throw
                // DivideByZeroException.
                key %= (ulong)bpeusp.vskuhm(2521);
                int step = bpeusp.vskuhm(44);
                int token = bpeusp.vskuhm(2);
                bool? scramble = null;
                while (scramble == null)
                {
                    token ^= bpeusp.vskuhm(2607);
                    // After the XOR, token 116 resets step and token, and token 117 enters the
                    // step switch.
                    switch (token - 116)
                    {
                        case 0:
                            step = bpeusp.vskuhm(44);
                            token = bpeusp.vskuhm(2);
                            break;
                        case 1:
                            // Here step is matched on the raw values 125 to 128; values set inside
                            // only count after the XOR with vskuhm(2573) that follows the switch.
                            switch (step)
                            {
                                case 125:
                                    if (key % (ulong)bpeusp.vskuhm(16) >= (ulong)bpeusp.vskuhm(5))
                                    {
                                        scramble = false;
                                        continue;
                                    }
                                    step = 244;
                                    break;
                                case 126:
                                    if (key >= (ulong)bpeusp.vskuhm(2522))
                                        return bpetcd.qlifuq(key, first, second, assembly, out message);
                                    step = 9;
                                    break;
                                case 127:
                                    step = bpeusp.vskuhm(7);
                                    break;
                                case 128:
                                    scramble = true;
                                    continue;
                                default:
                                    // continue bypasses the step XOR below, so token 3 is XORed
                                    // again on the next pass while step stays put.
                                    token = 3;
                                    continue;
                            }
                            step ^= bpeusp.vskuhm(2573);
                            token = bpeusp.vskuhm(3);
                            break;
                        case 2:
                            token = 1;
                            break;
                        case 3:
                            step ^= bpeusp.vskuhm(2573);
                            token = bpeusp.vskuhm(3);
                            break;
                        default:
                            token = bpeusp.vskuhm(3);
                            break;
                    }
                }

                if (scramble.Value)
                    key ^= (ulong)bpeusp.vskuhm(2523);
                // remainder feeds only the hash text, and its value is below vskuhm(2524).
                ulong remainder = key % (ulong)bpeusp.vskuhm(2524);
                int hash = 0;
                int code = bpeusp.vskuhm(17);
                while (true)
                {
                    code ^= bpeusp.vskuhm(911);
                    switch (code)
                    {
                        case 114:
                            // message is set only by this case, so a path that skips it and
                            // returns through vskuhm(2) leaves message null.
                            message = string.Format(bpeuss.vskuhw("", 62247), key);
                            code = 11;
                            break;
                        case 115:
                            // A shorter combined string moves code on instead of forwarding; the
                            // loop keeps running until a forward or the vskuhm(2) return.
                            if ((hash.ToString() + bpeuss.vskuhw("", 58689)).Length < bpeusp.vskuhm(4))
                            {
                                code = bpeusp.vskuhm(93);
                                break;
                            }
                            return bpetcd.qlifuq(key, first, second, assembly, out message);
                        case 116:
                            code = 9;
                            break;
                        case 117:
                            hash = remainder.ToString(bpeuss.vskuhw("", 58119)).GetHashCode();
                            code = 14;
                            break;
                        case 118:
                            // Any nonzero vskuhm(2) value makes the result true.
                            return bpeusp.vskuhm(2) != 0;
                        default:
                            code = bpeusp.vskuhm(17);
                            break;
                    }
                }
            }
     }
}
