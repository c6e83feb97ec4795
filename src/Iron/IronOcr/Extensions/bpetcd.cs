/*
 * Reduces key, runs two XOR-steered switch loops over it and then returns a bool of its own or
 * passes key, first, second, assembly and message to bpetce.xuyttl. The first loop fixes whether
 * key gets an XOR, or forwards early when the reduced key reaches a threshold. The second formats
 * message, hashes the remainder's text and forwards if the combined string length is large enough.
 */
namespace IronOcr.Extensions
{
     internal static class bpetcd
     {
           internal static bool qlifuq(ulong key, string first, string second, System.Reflection.Assembly assembly, out string message)
            {
                message = null;
                key %= (ulong)bpeusp.vskuhm(2525);
                int step = bpeswh.lfpbwt(68);
                int token = -2;
                bool? scramble = null;
                while (scramble == null)
                {
                    token ^= bpeusp.vskuhm(142);
                    // Offset 118 means that token -118 after the XOR reaches the step switch and
                    // token -116 resets step and token.
                    switch (token + 118)
                    {
                        case 0:
                            // With offset 122, step -121 runs the modulo test, -120 the threshold
                            // test and -119 sets scramble.
                            switch (step + 122)
                            {
                                case 0:
                                    step = -1;
                                    break;
                                case 1:
                                    if (key % (ulong)bpeusp.vskuhm(2527) >= (ulong)bpeusp.vskuhm(7))
                                    {
                                        scramble = false;
                                        continue;
                                    }
                                    step = -16;
                                    break;
                                case 2:
                                    // The early forward sends key reduced but never XORed.
                                    if (key >= (ulong)bpeusp.vskuhm(2526))
                                        return bpetce.xuyttl(key, first, second, assembly, out message);
                                    step = -2;
                                    break;
                                case 3:
                                    scramble = true;
                                    continue;
                                default:
                                    token = -1;
                                    continue;
                            }
                            // Breaking out of the step switch lands here, while the default case
                            // skips this by continuing.
                            step ^= bpeusp.vskuhm(1379);
                            token = bpeswh.lfpbwt(64);
                            break;
                        case 1:
                            token = -8;
                            break;
                        case 2:
                            step = bpeswh.lfpbwt(68);
                            token = -2;
                            break;
                        case 3:
                            step ^= bpeusp.vskuhm(1379);
                            token = bpeswh.lfpbwt(64);
                            break;
                        default:
                            token = bpeswh.lfpbwt(64);
                            break;
                    }
                }

                // Both paths leave key for the remainder and the final forward, so the final
                // forward can send a different key than the early one.
                if (scramble.Value)
                    key ^= (ulong)bpeusp.vskuhm(2528);
                ulong remainder = key % (ulong)bpeusp.vskuhm(2529);
                int hash = 0;
                int code = bpeusp.vskuhm(17);
                while (true)
                {
                    code ^= bpeusp.vskuhm(3261);
                    switch (code)
                    {
                        case 124:
                            // The condition forwards on the at-least side; a shorter string moves
                            // code to 9 and the loop goes on.
                            if ((hash.ToString() + bpeuss.vskuhw("", 61101)).Length >= bpeusp.vskuhm(4))
                                return bpetce.xuyttl(key, first, second, assembly, out message);
                            code = 9;
                            break;
                        case 125:
                            code = 11;
                            break;
                        case 126:
                            hash = remainder.ToString(bpeuss.vskuhw("", 61387)).GetHashCode();
                            code = bpeusp.vskuhm(44);
                            break;
                        case 127:
                            // key is the only format argument, and message stays null on any
                            // return that did not pass through this case.
                            message = string.Format(bpeuss.vskuhw("", 60597), key);
                            code = 246;
                            break;
                        case 128:
                            // A nonzero vskuhm(2) becomes true.
                            return bpeusp.vskuhm(2) != 0;
                        default:
                            code = bpeusp.vskuhm(17);
                            break;
                    }
                }
            }
     }
}
