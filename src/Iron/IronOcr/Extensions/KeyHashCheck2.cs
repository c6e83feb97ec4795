/*
 * Performs the second link of the hash-check chain and hands on to bpetes.ieekhf. The seed is
 * reduced by a modulus, and a first loop, steered by a state and a selector that are XORed each
 * pass, either rejects the hash step on a threshold or enables it, possibly after XORing the seed.
 * A second loop that can only leave by returning computes a hash of the remainder's formatted
 * text, may format a message, and then either delegates or returns a fixed result from
 * bpeusp.vskuhm(2). Every path that does not return the fixed result calls bpetes.ieekhf with the
 * reduced and possibly XORed seed.
 */
namespace IronOcr.Extensions
{
    internal static class KeyHashCheck2
    {
        internal static bool Verify(ulong seed, string licenseKey, string productName, System.Reflection.Assembly assembly, out string message)
        {
            // Starts null so the out parameter is assigned even if no later step sets it.
            message = null;
            // Keeps the seed below bpeusp.vskuhm(2773) for the comparisons; a zero modulus would
            // throw DivideByZeroException.
            seed %= (ulong)(long)bpeusp.vskuhm(2773);
            int selector = bpeswh.lfpbwt(68);
            int state = 14;
            // null keeps the first loop running; false skips the hash step; true runs it.
            bool? runHashCheck = null;
            while (runHashCheck == null)
            {
                bool advance = false;
                // The XOR comes before the switch, so the state values written below are only
                // decoded on the next pass.
                state ^= bpeusp.vskuhm(1379);
                // Case 0 restarts with the initial selector and state, case 1 reads the selector,
                // and the remaining cases only rewrite the state.
                switch (state - 116)
                {
                    case 0:
                        selector = bpeswh.lfpbwt(68);
                        state = 14;
                        break;
                    case 1:
                        // The selector is read raw here, without an offset, so its cases are the
                        // negative values -116 to -113.
                        switch (selector)
                        {
                            case -116:
                                selector = -16;
                                advance = true;
                                break;
                            case -115:
                                // A seed at or above this threshold ends the loop with false,
                                // which skips the hash step and goes straight to the delegated
                                // call.
                                if (seed >= (ulong)(long)bpeusp.vskuhm(2774))
                                {
                                    runHashCheck = false;
                                }
                                else
                                {
                                    selector = -14;
                                    advance = true;
                                }
                                break;
                            case -114:
                                // A remainder that reaches the bound ends the loop with the hash
                                // step enabled; a smaller one picks a new selector.
                                if (seed % (ulong)(long)bpeusp.vskuhm(2775) >= (ulong)(long)bpeusp.vskuhm(21))
                                {
                                    runHashCheck = true;
                                }
                                else
                                {
                                    selector = bpeswh.lfpbwt(73);
                                    advance = true;
                                }
                                break;
                            case -113:
                                // The XORed seed is the value passed on to bpetes.ieekhf, not the
                                // reduced seed.
                                seed ^= (ulong)bpeusp.vskuhm(2776);
                                runHashCheck = true;
                                break;
                            default:
                                // An unknown selector moves the state on instead of ending the
                                // loop.
                                state = bpeusp.vskuhm(105);
                                break;
                        }
                        break;
                    case 2:
                        state = 15;
                        break;
                    case 3:
                        advance = true;
                        break;
                    default:
                        state = bpeusp.vskuhm(91);
                        break;
                }
                // advance encodes the new selector by XOR and resets state so that a later pass
                // reads it.
                if (advance)
                {
                    selector ^= bpeusp.vskuhm(173);
                    state = bpeusp.vskuhm(91);
                }
            }

            if (runHashCheck == true)
            {
                int hash = 0;
                ulong remainder = seed % (ulong)(long)bpeusp.vskuhm(2777);
                int step = bpeusp.vskuhm(21);
                // Only the two return statements leave this loop; break ends the switch, not the
                // loop.
                while (true)
                {
                    step ^= bpeusp.vskuhm(2573);
                    switch (step)
                    {
                        case 124:
                            step = 8;
                            break;
                        case 125:
                            // The remainder is formatted, then hashed with string.GetHashCode,
                            // which is per-process on .NET Core, so the result is not stable
                            // across runs.
                            hash = remainder.ToString(bpeuss.vskuhw("", 62567)).GetHashCode();
                            step = 10;
                            break;
                        case 126:
                            // Counts the characters of the hash's decimal text plus a suffix,
                            // which equals the string's Length; at least bpeusp.vskuhm(4)
                            // characters continues the chain.
                            if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(string.Concat(hash.ToString(), bpeuss.vskuhw("", 58215)))) >= bpeusp.vskuhm(4))
                            {
                                return bpetes.ieekhf(seed, licenseKey, productName, assembly, out message);
                            }
                            step = 11;
                            break;
                        case 127:
                            // This message is kept only if the fixed-result return follows, since
                            // the delegated call assigns message itself.
                            message = string.Format(bpeuss.vskuhw("", 59489), seed);
                            step = bpeusp.vskuhm(2965);
                            break;
                        case 128:
                            // Returns a fixed value from bpeusp.vskuhm(2) without calling further.
                            return bpeusp.vskuhm(2) != 0;
                        default:
                            step = bpeusp.vskuhm(21);
                            break;
                    }
                }
            }

            // Taken when the first loop ended with false.
            return bpetes.ieekhf(seed, licenseKey, productName, assembly, out message);
        }
    }
}
