/*
 * Performs a hash-check link that forwards to bpetev.jjfrqu unless its hash step returns a fixed
 * result. After reducing the seed, a first loop XORs its state each pass and, in state case 2,
 * tests the seed by its selector: a threshold ends the loop with false, a remainder bound with
 * true, and one case XORs the seed before ending with true. When true, a second loop hashes the
 * formatted remainder, can format the message, and either delegates or returns bpeusp.vskuhm(2) !=
 * 0. The seed handed on is the reduced and possibly XORed value.
 */
namespace IronOcr.Extensions
{
    internal static class KeyHashCheck4
    {
        internal static bool Verify(ulong seed, string licenseKey, string productName, System.Reflection.Assembly assembly, out string message)
        {
            // The out parameter starts null and is replaced only by the formatting case or the
            // delegated call.
            message = null;
            // Keeps the seed below bpeusp.vskuhm(2785); a zero modulus would throw
            // DivideByZeroException.
            seed %= (ulong)(long)bpeusp.vskuhm(2785);
            int selector = bpeusp.vskuhm(93);
            int state = bpeulr.cjuqiw(77);
            bool? runHashCheck = null;
            while (runHashCheck == null)
            {
                bool advance = false;
                // XOR before the switch: a value written to state only selects a case after this
                // step on the next pass.
                state ^= bpeusp.vskuhm(1151);
                // Case 0 restarts from the initial selector and state, case 2 reads the selector,
                // and the remaining cases only move the state.
                switch (state + 125)
                {
                    case 0:
                        selector = bpeusp.vskuhm(93);
                        state = bpeulr.cjuqiw(77);
                        break;
                    case 1:
                        state = -2;
                        break;
                    case 2:
                        // The selector is read without an offset, so the cases are 116 to 119.
                        switch (selector)
                        {
                            case 116:
                                // A seed at or above this threshold ends the loop with false,
                                // skipping the hash step.
                                if (seed >= (ulong)(long)bpeusp.vskuhm(2786))
                                {
                                    runHashCheck = false;
                                }
                                else
                                {
                                    selector = bpeusp.vskuhm(105);
                                    advance = true;
                                }
                                break;
                            case 117:
                                selector = 14;
                                advance = true;
                                break;
                            case 118:
                                // Reaching the bound on the remainder enables the hash step;
                                // otherwise another selector is chosen.
                                if (seed % (ulong)(long)bpeusp.vskuhm(2787) >= (ulong)(long)bpeusp.vskuhm(17))
                                {
                                    runHashCheck = true;
                                }
                                else
                                {
                                    selector = 12;
                                    advance = true;
                                }
                                break;
                            case 119:
                                // The XORed seed is the one passed on to bpetev.jjfrqu.
                                seed ^= (ulong)bpeusp.vskuhm(2788);
                                runHashCheck = true;
                                break;
                            default:
                                state = -7;
                                break;
                        }
                        break;
                    case 3:
                        advance = true;
                        break;
                    default:
                        state = bpeupv.hsyars(91);
                        break;
                }
                // advance encodes the next selector by XOR and resets state so it is read on a
                // later pass.
                if (advance)
                {
                    selector ^= bpeusp.vskuhm(904);
                    state = bpeupv.hsyars(91);
                }
            }

            if (runHashCheck == true)
            {
                int hash = 0;
                ulong remainder = seed % (ulong)(long)bpeusp.vskuhm(2789);
                int step = bpeupv.hsyars(100);
                // No break leaves this loop; it ends only through a return.
                while (true)
                {
                    step ^= bpeusp.vskuhm(911);
                    switch (step)
                    {
                        case -123:
                            step = -8;
                            break;
                        case -122:
                            // This message survives only if the fixed-result return follows, since
                            // bpetev.jjfrqu assigns message itself.
                            message = string.Format(bpeuss.vskuhw("", 59193), seed);
                            step = -12;
                            break;
                        case -121:
                            // The character count equals the Length of the hash's text plus the
                            // suffix; at least bpeusp.vskuhm(4) continues the chain.
                            if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(string.Concat(hash.ToString(), bpeuss.vskuhw("", 57803)))) >= bpeusp.vskuhm(4))
                            {
                                return bpetev.jjfrqu(seed, licenseKey, productName, assembly, out message);
                            }
                            step = -5;
                            break;
                        case -120:
                            // string.GetHashCode is randomized per process on .NET Core, so this
                            // hash and the length test can change between runs.
                            hash = remainder.ToString(bpeuss.vskuhw("", 62252)).GetHashCode();
                            step = -6;
                            break;
                        case -119:
                            // Fixed result from bpeusp.vskuhm(2), with no further call.
                            return bpeusp.vskuhm(2) != 0;
                        default:
                            step = bpeupv.hsyars(100);
                            break;
                    }
                }
            }

            // Reached when the first loop ended with false.
            return bpetev.jjfrqu(seed, licenseKey, productName, assembly, out message);
        }
    }
}
