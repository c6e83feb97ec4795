/*
 * Performs a hash-check link that ends either in a fixed result or in a call to
 * KeyHashCheck4.Verify. The seed is reduced, and a first loop driven by XORed state and selector
 * values tests it against a threshold and a remainder bound to decide whether the hash step runs,
 * XORing the seed on one path. The hash step formats the remainder of the seed, hashes that text,
 * and measures the length of the hash's text plus a suffix; that length picks between delegating
 * and returning bpeusp.vskuhm(2) != 0. message is only set here by the formatting case.
 */
namespace IronOcr.Extensions
{
    internal static class KeyHashCheck3
    {
        internal static bool Verify(ulong seed, string licenseKey, string productName, System.Reflection.Assembly assembly, out string message)
        {
            // Starts null so the out parameter is always assigned; later steps may replace it.
            message = null;
            // Reduces the seed so every later test works on a value below bpeusp.vskuhm(2782);
            // zero would throw DivideByZeroException.
            seed %= (ulong)(long)bpeusp.vskuhm(2782);
            int selector = bpeusp.vskuhm(49);
            int state = 12;
            bool? runHashCheck = null;
            while (runHashCheck == null)
            {
                bool advance = false;
                // State is XORed before the switch reads it, so every assignment to state takes
                // effect through this XOR on the following pass.
                state ^= bpeusp.vskuhm(1151);
                // Case 0 runs the seed tests, case 1 restores the starting selector and state, and
                // the remaining cases only rewrite the state.
                switch (state - 115)
                {
                    case 0:
                        switch (selector - 117)
                        {
                            case 0:
                                // Reaching the threshold ends the loop with false, so the hash
                                // step is skipped and KeyHashCheck4 is called directly.
                                if (seed >= (ulong)(long)bpeusp.vskuhm(2783))
                                {
                                    runHashCheck = false;
                                }
                                else
                                {
                                    selector = 12;
                                    advance = true;
                                }
                                break;
                            case 1:
                                selector = 13;
                                advance = true;
                                break;
                            case 2:
                                // A remainder that reaches the bound enables the hash step;
                                // otherwise a new selector is chosen.
                                if (seed % (ulong)(long)bpeusp.vskuhm(2589) >= (ulong)(long)bpeusp.vskuhm(5))
                                {
                                    runHashCheck = true;
                                }
                                else
                                {
                                    selector = bpeusp.vskuhm(4);
                                    advance = true;
                                }
                                break;
                            case 3:
                                // Alters the seed that KeyHashCheck4 receives, then enables the
                                // hash step.
                                seed ^= (ulong)bpeusp.vskuhm(2784);
                                runHashCheck = true;
                                break;
                            default:
                                // An unmatched selector moves the state on rather than stopping.
                                state = 14;
                                break;
                        }
                        break;
                    case 1:
                        selector = bpeusp.vskuhm(49);
                        state = 12;
                        break;
                    case 2:
                        state = bpeusp.vskuhm(93);
                        break;
                    case 3:
                        advance = true;
                        break;
                    default:
                        state = bpeusp.vskuhm(21);
                        break;
                }
                // advance XORs the chosen selector with a fixed value and resets state, so the
                // next selector read sees the encoded value.
                if (advance)
                {
                    selector ^= bpeusp.vskuhm(904);
                    state = bpeusp.vskuhm(21);
                }
            }

            if (runHashCheck == true)
            {
                int hash = 0;
                ulong remainder = seed % (ulong)(long)bpeusp.vskuhm(2544);
                int step = bpeupv.hsyars(90);
                // Leaves only by return; the breaks end the switch, not this loop.
                while (true)
                {
                    step ^= bpeusp.vskuhm(173);
                    switch (step)
                    {
                        case -114:
                            // string.GetHashCode is randomized per process on .NET Core, so this
                            // hash can vary between runs.
                            hash = remainder.ToString(bpeuss.vskuhw("", 62277)).GetHashCode();
                            step = -20;
                            break;
                        case -113:
                            step = -13;
                            break;
                        case -112:
                            // The character count equals the concatenated string's Length, meaning
                            // the digits of hash, a minus sign if negative, and the suffix;
                            // bpeusp.vskuhm(4) or more continues to KeyHashCheck4.
                            if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(string.Concat(hash.ToString(), bpeuss.vskuhw("", 62303)))) >= bpeusp.vskuhm(4))
                            {
                                return KeyHashCheck4.Verify(seed, licenseKey, productName, assembly, out message);
                            }
                            step = bpeuhn.ifvawu(119);
                            break;
                        case -111:
                            // Kept only if the fixed-result return follows, because
                            // KeyHashCheck4.Verify overwrites message.
                            message = string.Format(bpeuss.vskuhw("", 60028), seed);
                            step = -18;
                            break;
                        case -110:
                            // Returns the fixed result from bpeusp.vskuhm(2) and stops the chain.
                            return bpeusp.vskuhm(2) != 0;
                        default:
                            step = bpeupv.hsyars(90);
                            break;
                    }
                }
            }

            // Reached when the first loop ended with false.
            return KeyHashCheck4.Verify(seed, licenseKey, productName, assembly, out message);
        }
    }
}
