/*
 * Takes key through a modulo step and two XOR-driven switch loops, then returns its own bool or
 * calls bpetcf.vyuqxg with key, first, second, assembly and message. The first loop settles the
 * scramble flag or forwards early from the reduced key. After the optional XOR, the second loop
 * formats message, hashes the text of the remainder and uses a string length to choose between
 * forwarding and returning.
 */
namespace IronOcr.Extensions
{
     internal static class bpetce
     {
           internal static bool xuyttl(ulong key, string first, string second, System.Reflection.Assembly assembly, out string message)
            {
                message = null;
                key %= (ulong)bpeusp.vskuhm(2530);
                int step = bpeusp.vskuhm(4);
                int token = 6;
                bool? scramble = null;
                while (scramble == null)
                {
                    token ^= bpeusp.vskuhm(904);
                    // Offset 122 maps token 122 after the XOR to the reset, 123 to setting token
                    // 0, and 124 to the step switch.
                    switch (token - 122)
                    {
                        case 0:
                            step = bpeusp.vskuhm(4);
                            token = 6;
                            break;
                        case 1:
                            token = 0;
                            break;
                        case 2:
                            switch (step)
                            {
                                case 119:
                                    step = 13;
                                    break;
                                case 120:
                                    if (key % (ulong)bpeusp.vskuhm(2532) >= (ulong)bpeusp.vskuhm(91))
                                    {
                                        scramble = false;
                                        continue;
                                    }
                                    step = 0;
                                    break;
                                case 121:
                                    if (key >= (ulong)bpeusp.vskuhm(2531))
                                        return bpetcf.vyuqxg(key, first, second, assembly, out message);
                                    step = bpeusp.vskuhm(3);
                                    break;
                                case 122:
                                    scramble = true;
                                    continue;
                                // continue here leaves step unchanged and restarts from token
                                // vskuhm(0) XORed with vskuhm(904).
                                default:
                                    token = bpeusp.vskuhm(0);
                                    continue;
                            }
                            // Every break from the step switch reaches this XOR, so the values
                            // assigned above are not themselves the next step values.
                            step ^= bpeusp.vskuhm(1151);
                            token = bpeusp.vskuhm(18);
                            break;
                        case 3:
                            step ^= bpeusp.vskuhm(1151);
                            token = bpeusp.vskuhm(18);
                            break;
                        default:
                            token = bpeusp.vskuhm(18);
                            break;
                    }
                }

                if (scramble.Value)
                    key ^= (ulong)bpeusp.vskuhm(2533);
                // remainder is below vskuhm(2393) and serves only as input to the hash text.
                ulong remainder = key % (ulong)bpeusp.vskuhm(2393);
                int hash = 0;
                int code = bpeupv.hsyars(94);
                while (true)
                {
                    code ^= bpeusp.vskuhm(1830);
                    switch (code)
                    {
                        case -115:
                            code = -11;
                            break;
                        case -114:
                            // GetHashCode on a string may differ between runtimes and, on .NET
                            // Core, between processes, so hash is not a fixed value for a given
                            // remainder.
                            hash = remainder.ToString(bpeuss.vskuhw("", 57578)).GetHashCode();
                            code = -9;
                            break;
                        case -113:
                            // If this runs before hashing, hash is 0 and adds the single character
                            // "0"; failing the length test moves code to -24.
                            if ((hash.ToString() + bpeuss.vskuhw("", 57561)).Length < bpeusp.vskuhm(4))
                            {
                                code = -24;
                                break;
                            }
                            return bpetcf.vyuqxg(key, first, second, assembly, out message);
                        case -112:
                            // With key as the only argument, a format string referring to index 1
                            // or higher would throw FormatException.
                            message = string.Format(bpeuss.vskuhw("", 63255), key);
                            code = -23;
                            break;
                        case -111:
                            return bpeusp.vskuhm(2) != 0;
                        default:
                            code = bpeupv.hsyars(94);
                            break;
                    }
                }
            }
     }
}
