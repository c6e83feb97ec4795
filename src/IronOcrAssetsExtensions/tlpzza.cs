/*
 * Checks a key in two switch-driven loops, then either hands off to tlpzzb.kuaaof or returns its
 * own result. The first loop reduces seed and may rewrite it. The second loop derives a hash and a
 * message from that seed. Every constant comes from tlqbmv.cxgscu or the other helper calls, so
 * those values decide which cases run and in what order. key, product and assembly are only passed
 * on.
 */
using System.Reflection;
using EvtaLiaware.Licenses;
using EvtaLiaware.Licenses.Exceptions;
using System.Linq;
using System;

namespace IronOcr.Assets.Extensions
{
    internal static class tlpzza
    {
        internal static bool elnkoo(ulong seed, string key, string product, Assembly assembly, out string message)
        {
            int hash = default;
            // message starts as null, so the out parameter is assigned on every exit, including
            // the hand-off returns that overwrite it.
            message = null;
            seed %= (ulong)tlqbmv.cxgscu(2785);

            int selector = tlqabz.qtw(24);
            int step = -10;
            bool mixing = true;
            // Each pass XORs step before the switch, so the case taken depends on the previous
            // assignment. Setting mixing to false and then using continue is the only exit that
            // does not return, because continue goes back to the while test.
            while (mixing)
            {
                step ^= tlqbmv.cxgscu(145);
                switch (step + 95)
                {
                    case 0:
                        // In this nested switch, break leaves only the inner switch and falls
                        // through to the selector and step updates below it. continue skips those
                        // updates and goes straight to the loop test.
                        switch (selector + 93)
                        {
                            case 0:
                                // The hand-off returns the callee's result and message unchanged,
                                // with seed already reduced by the first modulo.
                                if (seed >= (ulong)tlqbmv.cxgscu(2786))
                                    return tlpzzb.kuaaof(seed, key, product, assembly, out message);
                                selector = -8;
                                break;
                            case 1:
                                if (seed % (ulong)tlqbmv.cxgscu(2787) >= (ulong)tlqbmv.cxgscu(77))
                                {
                                    mixing = false;
                                    continue;
                                }
                                selector = -6;
                                break;
                            case 2:
                                selector = tlqabz.qtw(20);
                                break;
                            case 3:
                                // This XOR changes the seed that the hash stage and any later
                                // hand-off receive.
                                seed ^= (ulong)tlqbmv.cxgscu(2788);
                                mixing = false;
                                continue;
                            default:
                                step = -15;
                                continue;
                        }
                        selector ^= tlqbmv.cxgscu(239);
                        step = tlpzam.owrqxi(38);
                        break;
                    case 1:
                        step = tlqadr.dhrrim(45);
                        break;
                    case 2:
                        selector = tlqabz.qtw(24);
                        step = -10;
                        break;
                    case 3:
                        selector ^= tlqbmv.cxgscu(239);
                        step = tlpzam.owrqxi(38);
                        break;
                    default:
                        step = tlpzam.owrqxi(38);
                        break;
                }
            }

            ulong remainder = seed % (ulong)tlqbmv.cxgscu(2789);
            int state = tlqadr.dhrrim(50);
            // This loop ends only by returning, because every break only leaves the switch. state
            // is XORed on each pass, as in the first loop.
            while (true)
            {
                state ^= tlqbmv.cxgscu(172);
                switch (state)
                {
                    case -83:
                        // string.GetHashCode is randomized per process on .NET Core and later. The
                        // same remainder can therefore give a different hash, and a different
                        // length below, from run to run.
                        hash = remainder.ToString(tlqbmy.cxgscu("", 59081)).GetHashCode();
                        state = -10;
                        break;
                    case -82:
                        // ToArray().Count() on a string counts its chars, so this is the length of
                        // the concatenation. If this case runs before hash is assigned, hash is
                        // still 0.
                        if (string.Concat(hash.ToString(), tlqbmy.cxgscu("", 58976)).ToArray().Count() >= tlqbmv.cxgscu(5))
                            return tlpzzb.kuaaof(seed, key, product, assembly, out message);
                        state = -24;
                        break;
                    case -81:
                        state = -9;
                        break;
                    case -80:
                        message = string.Format(tlqbmy.cxgscu("", 57713), seed);
                        state = Newtonsoft.Json.JsonSerializationException.rtktht(80);
                        break;
                    case -79:
                        // The result comes from comparing a looked-up constant with zero, not from
                        // a literal.
                        return tlqbmv.cxgscu(1) != 0;
                    default:
                        state = tlqadr.dhrrim(50);
                        break;
                }
            }
        }
    }
}
