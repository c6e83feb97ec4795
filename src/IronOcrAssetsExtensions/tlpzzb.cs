/*
 * Checks a key in two switch-driven loops, then either hands off to tlpzzc.gtwolx or returns its
 * own result. The first loop reduces seed by a modulo and may XOR it. The second loop hashes a
 * remainder of it, tests a string length and may format a message. Every branch value comes from
 * tlqbmv.cxgscu and the other helper calls, so those values alone decide the path. key, product
 * and assembly pass through untouched.
 */
using System.Reflection;
using EvtaLiaware.Licenses;
using EvtaLiaware.Licenses.Exceptions;
using System.Linq;
using System;

namespace IronOcr.Assets.Extensions
{
    internal static class tlpzzb
    {
        internal static bool kuaaof(ulong seed, string key, string product, Assembly assembly, out string message)
        {
            int hash = default;
            // message is assigned before any loop runs, so each return leaves the out parameter
            // set, whether here or by the callee.
            message = null;
            seed %= (ulong)tlqbmv.cxgscu(2790);

            int selector = tlqbmv.cxgscu(31);
            int step = tlqbmv.cxgscu(201);
            bool mixing = true;
            // step is XORed at the top of every pass, and the switch works on that value minus 95.
            // Clearing mixing and then using continue leaves the loop, because continue re-tests
            // the while condition.
            while (mixing)
            {
                step ^= tlqbmv.cxgscu(147);
                switch (step - 95)
                {
                    case 0:
                        selector = tlqbmv.cxgscu(31);
                        step = tlqbmv.cxgscu(201);
                        break;
                    case 1:
                        // break ends only this inner switch and runs the selector XOR and step
                        // reset below it. continue skips them, and the default case uses continue
                        // after setting step.
                        switch (selector)
                        {
                            case 82:
                                if (seed % (ulong)tlqbmv.cxgscu(2792) >= (ulong)tlqbmv.cxgscu(32))
                                {
                                    mixing = false;
                                    continue;
                                }
                                selector = 6;
                                break;
                            case 83:
                                selector = tlqbmv.cxgscu(1);
                                break;
                            case 84:
                                // Hands off with the already-reduced seed. The callee's bool and
                                // message become this method's result.
                                if (seed >= (ulong)tlqbmv.cxgscu(2791))
                                    return tlpzzc.gtwolx(seed, key, product, assembly, out message);
                                selector = 1;
                                break;
                            case 85:
                                // Rewrites seed by XOR before the loop ends. The remainder and
                                // message below, and any hand-off, see the new value.
                                seed ^= (ulong)tlqbmv.cxgscu(2793);
                                mixing = false;
                                continue;
                            default:
                                step = 12;
                                continue;
                        }
                        selector ^= tlqbmv.cxgscu(147);
                        step = tlqbmv.cxgscu(83);
                        break;
                    case 2:
                        step = 50;
                        break;
                    case 3:
                        selector ^= tlqbmv.cxgscu(147);
                        step = tlqbmv.cxgscu(83);
                        break;
                    default:
                        step = tlqbmv.cxgscu(83);
                        break;
                }
            }

            ulong remainder = seed % (ulong)tlqbmv.cxgscu(1755);
            int state = Newtonsoft.Json.JsonSerializationException.rtktht(80);
            // break never leaves this loop, so it ends only at a return. The state XOR on each
            // pass picks the next case from the last assignment.
            while (true)
            {
                state ^= tlqbmv.cxgscu(172);
                switch (state)
                {
                    case -82:
                        // Counts the chars of the concatenated text. hash is still its default 0
                        // if this case is reached before the hash case assigns it.
                        if (string.Concat(hash.ToString(), tlqbmy.cxgscu("", 57879)).ToArray().Count() >= tlqbmv.cxgscu(5))
                            return tlpzzc.gtwolx(seed, key, product, assembly, out message);
                        state = -9;
                        break;
                    case -81:
                        message = string.Format(tlqbmy.cxgscu("", 57575), seed);
                        state = -22;
                        break;
                    case -80:
                        state = -24;
                        break;
                    case -79:
                        // GetHashCode on a string is randomized per process on .NET Core and
                        // later, so this value, and the length test that uses it, can vary between
                        // runs.
                        hash = remainder.ToString(tlqbmy.cxgscu("", 59571)).GetHashCode();
                        state = tlqadr.dhrrim(40);
                        break;
                    case -78:
                        // Returns the result of comparing a looked-up constant with zero.
                        return tlqbmv.cxgscu(1) != 0;
                    default:
                        state = Newtonsoft.Json.JsonSerializationException.rtktht(80);
                        break;
                }
            }
        }
    }
}
