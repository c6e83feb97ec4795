/*
 * Runs one link in a chain of key checks. The seed is first reduced by a modulus. A first loop
 * then decides whether a hash step runs, and a second loop either returns a fixed result or passes
 * seed, licenseKey, productName and assembly on to KeyHashCheck2.Verify. Both loops steer by
 * integer states that are XORed on every pass with values from bpeusp.vskuhm, bpeupv.hsyars and
 * bpeswh.lfpbwt, so apart from the seed comparisons the path is set by those returned values. The
 * seed passed on is the reduced one, XORed again when the first loop ends through its XOR case.
 */
namespace IronOcr.Extensions
{
    internal static class KeyHashCheck1
    {
        internal static bool Verify(ulong seed, string licenseKey, string productName, System.Reflection.Assembly assembly, out string message)
        {
            // The out parameter must be assigned on every path; null remains unless the formatting
            // step or the delegated call replaces it.
            message = null;
            // After this reduction the seed is below the modulus for every comparison that
            // follows; a zero modulus would throw DivideByZeroException.
            seed %= (ulong)(long)bpeusp.vskuhm(2768);
            int selector = bpeusp.vskuhm(93);
            int state = bpeupv.hsyars(89);
            // Three-valued flag: null keeps the first loop running, false skips the hash step,
            // true runs it.
            bool? runHashCheck = null;
            while (runHashCheck == null)
            {
                bool advance = false;
                // The state is XORed before it is read, so a value stored into state by a case
                // only picks a case after this XOR on the next pass.
                state ^= bpeusp.vskuhm(158);
                // Case 0 runs the seed tests through the inner switch, case 1 restores the
                // starting selector and state, and the remaining cases only move the state on.
                switch (state + 116)
                {
                    case 0:
                        // Inner case 0 ends the loop with the hash step when the seed's remainder
                        // reaches a bound; case 1 ends it without the hash step when the seed
                        // reaches a threshold; case 2 only picks a selector; case 3 XORs the seed
                        // and ends the loop with the hash step.
                        switch (selector - 114)
                        {
                            case 0:
                                if (seed % (ulong)(long)bpeusp.vskuhm(2770) >= (ulong)(long)bpeusp.vskuhm(44))
                                {
                                    runHashCheck = true;
                                }
                                else
                                {
                                    selector = 9;
                                    advance = true;
                                }
                                break;
                            case 1:
                                if (seed >= (ulong)(long)bpeusp.vskuhm(2769))
                                {
                                    runHashCheck = false;
                                }
                                else
                                {
                                    selector = 14;
                                    advance = true;
                                }
                                break;
                            case 2:
                                selector = bpeusp.vskuhm(17);
                                advance = true;
                                break;
                            case 3:
                                seed ^= (ulong)bpeusp.vskuhm(2771);
                                runHashCheck = true;
                                break;
                            default:
                                // An unknown selector stores -1 into state, which reaches whatever
                                // case -1 maps to after the next XOR.
                                state = -1;
                                break;
                        }
                        break;
                    case 1:
                        selector = bpeusp.vskuhm(93);
                        state = bpeupv.hsyars(89);
                        break;
                    case 2:
                        state = -4;
                        break;
                    case 3:
                        advance = true;
                        break;
                    default:
                        state = bpeswh.lfpbwt(75);
                        break;
                }
                // When a case sets advance, its chosen selector is XORed with a fixed value and
                // state is reset, so the next selector read sees the encoded choice.
                if (advance)
                {
                    selector ^= bpeusp.vskuhm(173);
                    state = bpeswh.lfpbwt(75);
                }
            }

            if (runHashCheck == true)
            {
                // hash stays 0 until the hashing case runs; its decimal text then feeds the length
                // test.
                int hash = 0;
                ulong remainder = seed % (ulong)(long)bpeusp.vskuhm(2772);
                int step = bpeswh.lfpbwt(75);
                // This loop has no exit except the two return statements; each break only leaves
                // the switch.
                while (true)
                {
                    step ^= bpeusp.vskuhm(3261);
                    switch (step)
                    {
                        case -123:
                            // The formatted message survives only on the fixed-result return,
                            // because the delegated call overwrites message.
                            message = string.Format(bpeuss.vskuhw("", 63408), seed);
                            step = bpeupv.hsyars(91);
                            break;
                        case -122:
                            step = -16;
                            break;
                        case -121:
                            // Counting the characters equals the string's Length: the hash's
                            // digits, one more for a minus sign, plus the suffix. For example,
                            // hash -5 contributes two characters. Reaching bpeusp.vskuhm(4)
                            // continues the chain.
                            if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(string.Concat(hash.ToString(), bpeuss.vskuhw("", 57514)))) >= bpeusp.vskuhm(4))
                            {
                                return KeyHashCheck2.Verify(seed, licenseKey, productName, assembly, out message);
                            }
                            step = -13;
                            break;
                        case -120:
                            // string.GetHashCode is randomized per process on .NET Core, so the
                            // hash and the length test can differ between runs.
                            hash = remainder.ToString(bpeuss.vskuhw("", 62150)).GetHashCode();
                            step = -15;
                            break;
                        case -119:
                            // Ends the chain here with a fixed result taken from bpeusp.vskuhm(2).
                            return bpeusp.vskuhm(2) != 0;
                        default:
                            step = bpeswh.lfpbwt(75);
                            break;
                    }
                }
            }

            // Reached when the first loop ended with false, that is, when the seed met the
            // threshold in inner case 1.
            return KeyHashCheck2.Verify(seed, licenseKey, productName, assembly, out message);
        }
    }
}
