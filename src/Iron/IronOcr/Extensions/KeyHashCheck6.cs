/*
 * Performs a hash-check link that forwards to bpetez.fxmnyq or returns a fixed result. The seed is
 * reduced, and then a first loop with an XORed state and selector runs its seed tests in state
 * case 0. A remainder bound ends the loop with true, a threshold ends it with false, and one case
 * XORs the seed before ending with true. On true, a second loop hashes the formatted remainder,
 * may format the message, and decides by the text length of hash plus a suffix whether to call
 * bpetez.fxmnyq or return bpeusp.vskuhm(2) != 0.
 */
namespace IronOcr.Extensions
{
    internal static class KeyHashCheck6
    {
        internal static bool Verify(ulong seed, string licenseKey, string productName, System.Reflection.Assembly assembly, out string message)
        {
            // Starts null; only the formatting case or the delegated call replaces it.
            message = null;
            // Keeps the seed below bpeusp.vskuhm(2803); a zero modulus would throw
            // DivideByZeroException.
            seed %= (ulong)(long)bpeusp.vskuhm(2803);
            int selector = bpeupv.hsyars(88);
            int state = bpeulr.cjuqiw(83);
            bool? runHashCheck = null;
            while (runHashCheck == null)
            {
                bool advance = false;
                // XOR precedes the switch, so an assignment to state picks its case on the next
                // pass.
                state ^= bpeusp.vskuhm(904);
                // Case 0 runs the seed tests, case 1 restores the starting selector and state, and
                // the remaining cases only move the state.
                switch (state + 119)
                {
                    case 0:
                        switch (selector + 122)
                        {
                            case 0:
                                // In this link the remainder test comes first: reaching the bound
                                // enables the hash step.
                                if (seed % (ulong)(long)bpeusp.vskuhm(2805) >= (ulong)(long)bpeusp.vskuhm(21))
                                {
                                    runHashCheck = true;
                                }
                                else
                                {
                                    selector = -2;
                                    advance = true;
                                }
                                break;
                            case 1:
                                // A seed at or above this threshold ends the loop with false,
                                // skipping the hash step.
                                if (seed >= (ulong)(long)bpeusp.vskuhm(2804))
                                {
                                    runHashCheck = false;
                                }
                                else
                                {
                                    selector = -15;
                                    advance = true;
                                }
                                break;
                            case 2:
                                selector = -1;
                                advance = true;
                                break;
                            case 3:
                                // The XORed seed is what bpetez.fxmnyq receives.
                                seed ^= (ulong)bpeusp.vskuhm(2806);
                                runHashCheck = true;
                                break;
                            default:
                                state = -15;
                                break;
                        }
                        break;
                    case 1:
                        selector = bpeupv.hsyars(88);
                        state = bpeulr.cjuqiw(83);
                        break;
                    case 2:
                        state = -16;
                        break;
                    case 3:
                        advance = true;
                        break;
                    default:
                        state = bpeupv.hsyars(90);
                        break;
                }
                // advance encodes the next selector by XOR and resets state so a later pass reads
                // it.
                if (advance)
                {
                    selector ^= bpeusp.vskuhm(2607);
                    state = bpeupv.hsyars(90);
                }
            }

            if (runHashCheck == true)
            {
                int hash = 0;
                ulong remainder = seed % (ulong)(long)bpeusp.vskuhm(2807);
                int step = bpeupv.hsyars(87);
                // No break exits this loop; only the two returns do.
                while (true)
                {
                    step ^= bpeusp.vskuhm(904);
                    switch (step)
                    {
                        case -125:
                            // string.GetHashCode is randomized per process on .NET Core, so this
                            // hash can differ between runs.
                            hash = remainder.ToString(bpeuss.vskuhw("", 57903)).GetHashCode();
                            step = -1;
                            break;
                        case -124:
                            // The character count equals the Length of the hash's text plus the
                            // suffix; at least bpeusp.vskuhm(4) continues the chain.
                            if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(string.Concat(hash.ToString(), bpeuss.vskuhw("", 62966)))) >= bpeusp.vskuhm(4))
                            {
                                return bpetez.fxmnyq(seed, licenseKey, productName, assembly, out message);
                            }
                            step = -2;
                            break;
                        case -123:
                            // Survives only if the fixed-result return follows, because
                            // bpetez.fxmnyq assigns message itself.
                            message = string.Format(bpeuss.vskuhw("", 62157), seed);
                            step = -4;
                            break;
                        case -122:
                            step = -3;
                            break;
                        case -121:
                            // Returns bpeusp.vskuhm(2) != 0 without calling further.
                            return bpeusp.vskuhm(2) != 0;
                        default:
                            step = bpeupv.hsyars(87);
                            break;
                    }
                }
            }

            // Reached when the first loop ended with false.
            return bpetez.fxmnyq(seed, licenseKey, productName, assembly, out message);
        }
    }
}
