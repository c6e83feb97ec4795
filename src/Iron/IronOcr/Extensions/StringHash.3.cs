/*
 * Hashes a string into an unsigned 32-bit value by folding its characters one at a time. The
 * running hash, the start position and the multiplier all come from safrrc, safrbd and safoys
 * calls. A state machine picks the order of those calls before the character loop runs.
 */
namespace IronOcr.Extensions
{
    internal sealed class StringHash
    {
        /// <summary>
        /// Returns 0 for null input. Otherwise the state machine's path decides the start hash and
        /// start index, and the default branch hashes the characters and returns.
        /// </summary>
        internal static uint Compute(string text)
        {
            uint hash = 0u;
            int index = 0;
            // The null check comes first because the character loop reads text.Length.
            if (text == null)
            {
                return hash;
            }
            // These three values steer the state machine. Each is set or XOR-adjusted from lookup
            // calls, so which branch is taken depends on what those calls return.
            int selector = 0;
            int branch = 0;
            int key = 0;
            // Starting in state 12 means the first step loads selector and branch.
            int state = 12;
            while (true)
            {
                switch (state)
                {
                    case 3:
                        selector ^= safrrc.hkaley(904);
                        state = 8;
                        break;
                    case 4:
                        branch ^= safrrc.hkaley(1153);
                        state = 7;
                        break;
                    case 5:
                        key ^= safrrc.hkaley(142);
                        state = 6;
                        break;
                    case 6:
                        // Offsetting key by 115 maps the values -115 to -112 onto cases 0 to 3.
                        // Any other key goes back to state 7, which reloads key and tries again.
                        switch (key + 115)
                        {
                            case 0:
                                state = 8;
                                break;
                            case 1:
                                state = 9;
                                break;
                            case 2:
                                state = 10;
                                break;
                            case 3:
                                state = 4;
                                break;
                            default:
                                state = 7;
                                break;
                        }
                        break;
                    case 7:
                        key = safrbd.ufprsr(89);
                        state = 5;
                        break;
                    case 8:
                        branch = safrrc.hkaley(1);
                        key = -29;
                        state = 5;
                        break;
                    case 9:
                        key = -3;
                        state = 5;
                        break;
                    case 10:
                        // When branch is 115, selector picks among states 13, 14, 15 and 21. Only
                        // state 21 falls through to the default case, which does the hashing.
                        switch (branch)
                        {
                            case 114:
                                branch = 7;
                                state = 4;
                                break;
                            case 115:
                                switch (selector)
                                {
                                    case -125:
                                        state = 13;
                                        break;
                                    case -124:
                                        state = 14;
                                        break;
                                    case -123:
                                        state = 15;
                                        break;
                                    case -122:
                                        state = 21;
                                        break;
                                    default:
                                        branch = 1;
                                        state = 4;
                                        break;
                                }
                                break;
                            case 116:
                                state = 12;
                                break;
                            case 117:
                                state = 3;
                                break;
                            default:
                                key = -2;
                                state = 5;
                                break;
                        }
                        break;
                    case 12:
                        selector = safrbd.ufprsr(87);
                        branch = safrrc.hkaley(2);
                        state = 4;
                        break;
                    case 13:
                        // Sets the start hash from a lookup value and changes selector, so a later
                        // pass through state 10 takes a different case.
                        hash = (uint)safrrc.hkaley(2228);
                        selector = safoys.njapen(86);
                        state = 3;
                        break;
                    case 14:
                        // Sets the character index the loop starts from, so characters before it
                        // are not hashed.
                        index = safrrc.hkaley(2);
                        selector = -3;
                        state = 3;
                        break;
                    case 15:
                        selector = -2;
                        state = 3;
                        break;
                    // Every state number without its own case lands here, including 21, and this
                    // is the one exit after the null check.
                    default:
                        while (index < text.Length)
                        {
                            // Each character is XORed into the hash and the result is multiplied,
                            // wrapping modulo 2^32. For "ab" with start hash h and multiplier m,
                            // the result is ((('a' ^ h) * m) ^ 'b') * m.
                            hash = (text[index] ^ hash) * (uint)safrrc.hkaley(2309);
                            // The step comes from a lookup rather than being fixed at 1, so it
                            // sets which characters are visited.
                            index += safrrc.hkaley(0);
                        }
                        return hash;
                }
            }
        }
    }
}
