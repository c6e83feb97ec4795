/*
 * Checks a key in two switch-driven loops, then hands off to tlpzze.wqsoxd or returns its own
 * result. The first loop reduces seed, may XOR it, and can return early through the hand-off. The
 * second loop builds a hash from a formatted remainder, tests a string length and may write
 * message. Constants come from tlqbmv.cxgscu and the other helper calls, so the case order depends
 * on those values. key, product and assembly are only passed along.
 */
using System.Reflection;
using EvtaLiaware.Licenses;
using EvtaLiaware.Licenses.Exceptions;
using System.Linq;
using System;

namespace IronOcr.Assets.Extensions
{
    internal static class tlpzzd
    {
        internal static bool ubotuo(ulong seed, string key, string product, Assembly assembly, out string message)
        {
            int hash = default;
            // message is null before any branch runs, so the out parameter is assigned on every
            // return.
            message = null;
            seed %= (ulong)tlqbmv.cxgscu(2798);

            int selector = tlqbmv.cxgscu(65);
            int step = 62;
            bool mixing = true;
            // step is XORed on every pass, and the switch uses step minus 93. The loop ends when
            // mixing is cleared and continue returns to the while test, or when a hand-off
            // returns.
            while (mixing)
            {
                step ^= tlqbmv.cxgscu(180);
                switch (step - 93)
                {
                    case 0:
                        selector = tlqbmv.cxgscu(65);
                        step = 62;
                        break;
                    case 1:
                        // break exits only this inner switch and falls into the selector XOR and
                        // step reset. continue skips them, and the default case sets step first.
                        switch (selector)
                        {
                            case 89:
                                // Hands off with seed already reduced by the first modulo. The
                                // callee's result and message are returned as they are.
                                if (seed >= (ulong)tlqbmv.cxgscu(2799))
                                    return tlpzze.wqsoxd(seed, key, product, assembly, out message);
                                selector = tlqbmv.cxgscu(28);
                                break;
                            case 90:
                                selector = 13;
                                break;
                            case 91:
                                if (seed % (ulong)tlqbmv.cxgscu(2800) >= (ulong)tlqbmv.cxgscu(31))
                                {
                                    mixing = false;
                                    continue;
                                }
                                selector = 11;
                                break;
                            case 92:
                                // XORs seed just before the loop exits, so everything below works
                                // on the rewritten value.
                                seed ^= (ulong)tlqbmv.cxgscu(2801);
                                mixing = false;
                                continue;
                            default:
                                step = tlqbmv.cxgscu(5);
                                continue;
                        }
                        selector ^= tlqbmv.cxgscu(149);
                        step = tlqbmv.cxgscu(1);
                        break;
                    case 2:
                        step = 1;
                        break;
                    case 3:
                        selector ^= tlqbmv.cxgscu(149);
                        step = tlqbmv.cxgscu(1);
                        break;
                    default:
                        step = tlqbmv.cxgscu(1);
                        break;
                }
            }

            ulong remainder = seed % (ulong)tlqbmv.cxgscu(2802);
            int state = tlpzam.owrqxi(38);
            // The only way out of this loop is a return, since break leaves just the switch.
            // Unlike the sibling stages, it XORs state with cxgscu(146), not cxgscu(172).
            while (true)
            {
                state ^= tlqbmv.cxgscu(146);
                switch (state)
                {
                    case -92:
                        // Puts seed into the message text. A later hand-off may replace this
                        // message through the callee's out parameter.
                        message = string.Format(tlqbmy.cxgscu("", 59774), seed);
                        state = -4;
                        break;
                    case -91:
                        state = tlpzam.owrqxi(41);
                        break;
                    case -90:
                        // Counts the chars of the concatenated text. hash is 0 here if the hash
                        // case has not run yet.
                        if (string.Concat(hash.ToString(), tlqbmy.cxgscu("", 61483)).ToArray().Count() >= tlqbmv.cxgscu(5))
                            return tlpzze.wqsoxd(seed, key, product, assembly, out message);
                        state = -16;
                        break;
                    case -89:
                        // string.GetHashCode is randomized per process on .NET Core and later, so
                        // hash can differ between runs.
                        hash = remainder.ToString(tlqbmy.cxgscu("", 58684)).GetHashCode();
                        state = -14;
                        break;
                    case -88:
                        // Returns a looked-up constant compared with zero.
                        return tlqbmv.cxgscu(1) != 0;
                    default:
                        state = tlpzam.owrqxi(38);
                        break;
                }
            }
        }
    }
}
