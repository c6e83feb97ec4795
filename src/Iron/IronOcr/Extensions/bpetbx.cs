/*
 * Treats key the same way as the neighbouring methods and ends by forwarding key, first, second,
 * assembly and message to bpetby.bnhgkc or by returning a bool of its own. The first loop uses
 * token and step to decide whether key is XORed, or it forwards early once the reduced key reaches
 * a threshold. The second builds message, hashes a formatted remainder and forwards when a string
 * length is large enough.
 */
namespace IronOcr.Extensions
{
     internal static class bpetbx
     {
           internal static bool pxajfp(ulong key, string first, string second, System.Reflection.Assembly assembly, out string message)
            {
                message = null;
                key %= (ulong)bpeusp.vskuhm(2499);
                int step = bpeupv.hsyars(87);
                int token = -26;
                bool? scramble = null;
                while (scramble == null)
                {
                    token ^= bpeusp.vskuhm(2607);
                    // Each round XORs token first and then offsets it by 114, so case 0 is reached
                    // when the XOR result is -114 and case 3 when it is -111.
                    switch (token + 114)
                    {
                        case 0:
                            // The inner switch works the same way on step by adding 116, so step
                            // -116 runs the modulo test and -113 sets scramble to true.
                            switch (step + 116)
                            {
                                case 0:
                                    if (key % (ulong)bpeusp.vskuhm(2501) >= (ulong)bpeusp.vskuhm(18))
                                    {
                                        scramble = false;
                                        continue;
                                    }
                                    step = -6;
                                    break;
                                case 1:
                                    if (key >= (ulong)bpeusp.vskuhm(2500))
                                        return bpetby.bnhgkc(key, first, second, assembly, out message);
                                    step = bpeswh.lfpbwt(64);
                                    break;
                                case 2:
                                    step = -5;
                                    break;
                                case 3:
                                    scramble = true;
                                    continue;
                                default:
                                    // continue skips the step XOR and token reset below, so the
                                    // next round starts from -25 XORed with vskuhm(2607).
                                    token = -25;
                                    continue;
                            }
                            // Every break out of the inner switch lands here, so the step values
                            // set above take effect only after this XOR.
                            step ^= bpeusp.vskuhm(1153);
                            token = bpeswh.lfpbwt(64);
                            break;
                        case 1:
                            token = -8;
                            break;
                        case 2:
                            step = bpeupv.hsyars(87);
                            token = -26;
                            break;
                        case 3:
                            step ^= bpeusp.vskuhm(1153);
                            token = bpeswh.lfpbwt(64);
                            break;
                        default:
                            token = bpeswh.lfpbwt(64);
                            break;
                    }
                }

                if (scramble.Value)
                    key ^= (ulong)bpeusp.vskuhm(2502);
                ulong remainder = key % (ulong)bpeusp.vskuhm(1399);
                int hash = 0;
                int code = bpeupv.hsyars(90);
                while (true)
                {
                    code ^= bpeusp.vskuhm(904);
                    switch (code)
                    {
                        case -122:
                            // The check is written in the forwarding direction: a length at or
                            // above vskuhm(4) forwards, and anything shorter moves code to -13.
                            if ((hash.ToString() + bpeuss.vskuhw("", 58843)).Length >= bpeusp.vskuhm(4))
                                return bpetby.bnhgkc(key, first, second, assembly, out message);
                            code = -13;
                            break;
                        case -121:
                            code = bpeulr.cjuqiw(77);
                            break;
                        case -120:
                            message = string.Format(bpeuss.vskuhw("", 62002), key);
                            code = -15;
                            break;
                        case -119:
                            hash = remainder.ToString(bpeuss.vskuhw("", 61712)).GetHashCode();
                            code = -3;
                            break;
                        case -118:
                            // Any nonzero int returned by vskuhm(2) turns into true.
                            return bpeusp.vskuhm(2) != 0;
                        default:
                            code = bpeupv.hsyars(90);
                            break;
                    }
                }
            }
     }
}
