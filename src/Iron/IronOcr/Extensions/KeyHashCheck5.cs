/*
 * Performs a hash-check link that forwards to bpetex.filxum unless its hash step returns early.
 * The seed is reduced, then a first loop with an XORed state and selector tests it: a threshold
 * ends the loop with false, a remainder bound with true, and one case XORs the seed before ending
 * with true. On true, a second loop that only ends by returning hashes the formatted remainder,
 * may format a message, and checks the text length of the hash plus a suffix to choose between
 * bpetex.filxum and bpeusp.vskuhm(2) != 0.
 */
namespace IronOcr.Extensions
{
    internal static class KeyHashCheck5
    {
        internal static bool Verify(ulong seed, string licenseKey, string productName, System.Reflection.Assembly assembly, out string message)
        {
            // Assigned up front because an out parameter must be set on every path.
            message = null;
            // Later tests see a seed below bpeusp.vskuhm(2794); a zero modulus would throw
            // DivideByZeroException.
            seed %= (ulong)(long)bpeusp.vskuhm(2794);
            int selector = bpeswh.lfpbwt(75);
            int state = -16;
            bool? runHashCheck = null;
            while (runHashCheck == null)
            {
                bool advance = false;
                // The state is XORed before the switch, so values written to it are decoded on the
                // next pass.
                state ^= bpeusp.vskuhm(1151);
                // Case 0 runs the seed tests, case 2 restores the initial selector and state, and
                // the remaining cases only rewrite the state.
                switch (state + 121)
                {
                    case 0:
                        switch (selector + 122)
                        {
                            case 0:
                                // Reaching the threshold ends the loop with false, so
                                // bpetex.filxum is called without the hash step.
                                if (seed >= (ulong)(long)bpeusp.vskuhm(2795))
                                {
                                    runHashCheck = false;
                                }
                                else
                                {
                                    selector = -16;
                                    advance = true;
                                }
                                break;
                            case 1:
                                selector = bpeupv.hsyars(91);
                                advance = true;
                                break;
                            case 2:
                                // A remainder that reaches the bound enables the hash step; a
                                // smaller one picks another selector.
                                if (seed % (ulong)(long)bpeusp.vskuhm(164) >= (ulong)(long)bpeusp.vskuhm(6))
                                {
                                    runHashCheck = true;
                                }
                                else
                                {
                                    selector = -15;
                                    advance = true;
                                }
                                break;
                            case 3:
                                // Changes the seed that bpetex.filxum receives, then enables the
                                // hash step.
                                seed ^= (ulong)bpeusp.vskuhm(2796);
                                runHashCheck = true;
                                break;
                            default:
                                state = bpeswh.lfpbwt(73);
                                break;
                        }
                        break;
                    case 1:
                        state = -14;
                        break;
                    case 2:
                        selector = bpeswh.lfpbwt(75);
                        state = -16;
                        break;
                    case 3:
                        advance = true;
                        break;
                    default:
                        state = bpeupv.hsyars(89);
                        break;
                }
                // advance XORs the chosen selector and resets state so the next pass can read it.
                if (advance)
                {
                    selector ^= bpeusp.vskuhm(1830);
                    state = bpeupv.hsyars(89);
                }
            }

            if (runHashCheck == true)
            {
                int hash = 0;
                ulong remainder = seed % (ulong)(long)bpeusp.vskuhm(2797);
                int step = bpeupv.hsyars(91);
                // Only a return leaves this loop; break ends the switch.
                while (true)
                {
                    step ^= bpeusp.vskuhm(2573);
                    switch (step)
                    {
                        case -120:
                            // Counting characters equals the string's Length: the hash's digits, a
                            // minus sign if negative, and the suffix. bpeusp.vskuhm(4) or more
                            // continues the chain.
                            if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(string.Concat(hash.ToString(), bpeuss.vskuhw("", 60890)))) >= bpeusp.vskuhm(4))
                            {
                                return bpetex.filxum(seed, licenseKey, productName, assembly, out message);
                            }
                            step = -2;
                            break;
                        case -119:
                            step = -3;
                            break;
                        case -118:
                            // Kept only on the fixed-result return, since bpetex.filxum sets
                            // message itself.
                            message = string.Format(bpeuss.vskuhw("", 62268), seed);
                            step = bpeupv.hsyars(87);
                            break;
                        case -117:
                            // string.GetHashCode is randomized per process on .NET Core, so the
                            // hash is not stable between runs.
                            hash = remainder.ToString(bpeuss.vskuhw("", 61156)).GetHashCode();
                            step = -4;
                            break;
                        case -116:
                            // Fixed result from bpeusp.vskuhm(2), ending the chain here.
                            return bpeusp.vskuhm(2) != 0;
                        default:
                            step = bpeupv.hsyars(91);
                            break;
                    }
                }
            }

            // Reached when the first loop ended with false.
            return bpetex.filxum(seed, licenseKey, productName, assembly, out message);
        }
    }
}
