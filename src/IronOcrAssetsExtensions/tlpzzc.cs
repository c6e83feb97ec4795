/*
 * Checks a key in two switch-driven loops and either hands off to tlpzzd.ubotuo or returns a bool
 * of its own. The first loop reduces seed, may XOR it, and may hand off early. The second loop
 * hashes a formatted remainder, checks a string length, writes a message with seed in it, or
 * returns. Each branch value comes from tlqbmv.cxgscu and the other helper calls, so those values
 * choose the path. key, product and assembly are only forwarded.
 */
using System.Reflection;
using EvtaLiaware.Licenses;
using EvtaLiaware.Licenses.Exceptions;
using System.Linq;
using System;

namespace IronOcr.Assets.Extensions
{
    internal static class tlpzzc
    {
        internal static bool gtwolx(ulong seed, string key, string product, Assembly assembly, out string message)
        {
            int hash = default;
            // Setting message here keeps the out parameter assigned on every return path.
            message = null;
            seed %= (ulong)tlqbmv.cxgscu(2794);

            int selector = tlpziw.vwkwhq(19);
            int step = tlqbmv.cxgscu(85);
            bool mixing = true;
            // The loop exits only when mixing is false and continue re-tests the condition, or
            // when a hand-off returns. step is XORed on each pass, and the switch uses step minus
            // 91.
            while (mixing)
            {
                step ^= tlqbmv.cxgscu(146);
                switch (step - 91)
                {
                    case 0:
                        selector = tlpziw.vwkwhq(19);
                        step = tlqbmv.cxgscu(85);
                        break;
                    case 1:
                        step = 8;
                        break;
                    case 2:
                        // Here break leaves only the inner switch, so the selector XOR and step
                        // reset below it run. continue, used by the exit cases and the default,
                        // skips them.
                        switch (selector)
                        {
                            case -86:
                                selector = tlqabz.qtw(24);
                                break;
                            case -85:
                                // The hand-off passes on seed already reduced modulo the first
                                // divisor and returns whatever the callee gives.
                                if (seed >= (ulong)tlqbmv.cxgscu(2795))
                                    return tlpzzd.ubotuo(seed, key, product, assembly, out message);
                                selector = -7;
                                break;
                            case -84:
                                if (seed % (ulong)tlqbmv.cxgscu(119) >= (ulong)tlqbmv.cxgscu(32))
                                {
                                    mixing = false;
                                    continue;
                                }
                                selector = -8;
                                break;
                            case -83:
                                // XORs seed just before leaving the loop. The remainder, message
                                // and any hand-off below use this rewritten seed.
                                seed ^= (ulong)tlqbmv.cxgscu(2796);
                                mixing = false;
                                continue;
                            default:
                                step = 15;
                                continue;
                        }
                        selector ^= tlqbmv.cxgscu(148);
                        step = tlqbmv.cxgscu(78);
                        break;
                    case 3:
                        selector ^= tlqbmv.cxgscu(148);
                        step = tlqbmv.cxgscu(78);
                        break;
                    default:
                        step = tlqbmv.cxgscu(78);
                        break;
                }
            }

            ulong remainder = seed % (ulong)tlqbmv.cxgscu(2797);
            int state = tlpzam.owrqxi(38);
            // Every break only leaves the switch, so this loop ends by returning. state is XORed
            // each pass to pick the next case.
            while (true)
            {
                state ^= tlqbmv.cxgscu(172);
                switch (state)
                {
                    case -86:
                        state = tlqadr.dhrrim(49);
                        break;
                    case -85:
                        // String hash codes are randomized per process on .NET Core and later, so
                        // hash can change between runs for the same remainder.
                        hash = remainder.ToString(tlqbmy.cxgscu("", 59310)).GetHashCode();
                        state = -12;
                        break;
                    case -84:
                        // ToArray().Count() gives the char count of the concatenated string. If
                        // hash has not been assigned yet, its text is that of 0.
                        if (string.Concat(hash.ToString(), tlqbmy.cxgscu("", 59789)).ToArray().Count() >= tlqbmv.cxgscu(5))
                            return tlpzzd.ubotuo(seed, key, product, assembly, out message);
                        state = -11;
                        break;
                    case -83:
                        // Formats seed into message. A later hand-off may overwrite this message
                        // through the callee's out parameter.
                        message = string.Format(tlqbmy.cxgscu("", 62171), seed);
                        state = -10;
                        break;
                    case -82:
                        // The returned bool is a looked-up constant compared with zero.
                        return tlqbmv.cxgscu(1) != 0;
                    default:
                        state = tlpzam.owrqxi(38);
                        break;
                }
            }
        }
    }
}
