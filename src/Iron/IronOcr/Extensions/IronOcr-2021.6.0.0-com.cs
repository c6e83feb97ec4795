/*
 * Runs a chained boolean check on a ulong seed and a key string through a relay of small static
 * methods. The first relay starts at bpetcy.xxpsyr and runs through bpetcz to bpetdg and then
 * bpetdh.dmxrju. Each of these reduces the seed, may stop early with a fixed result, and otherwise
 * passes the seed and the unchanged key to the next method; dmxrju finally hands the key to
 * bpetgb.nehjyr. The public bpetdi.kwugeo calls bpetdj.qelqdo and turns any exception into a
 * LicensingException. The relay bpetdl, bpetdm, bpetdn, ending in bpetdo.ohairu, is built from
 * switch-driven loops that leave only by returning, and every number and string that steers them
 * comes from lookup calls.
 */
namespace IronOcr.Extensions 
{
    using System;
    using System.Linq;
    using System.Reflection;
    
    /// <summary>
    /// First link of the seed relay; the eight classes after it up to bpetdg share this shape and
    /// differ only in lookup indices and in which method they call next.
    /// </summary>
    internal static class bpetcy
    {
        /// <summary>
        /// Returns early with a fixed boolean only when the reduced seed is under one bound and the
        /// formatted remainder text is short enough; every other input is forwarded, so the result
        /// usually comes from further down the chain.
        /// </summary>
        internal static bool xxpsyr(ulong seed, String key)
        {
            // The seed is reduced modulo a looked-up value before any test, and it is this reduced
            // value, not the caller's, that the rest of the method uses and forwards.
            seed %= (ulong)(long)bpeusp.vskuhm(2595);
            // The comparison goes through decimal, so the ulong seed and the looked-up int are
            // compared by numeric value without narrowing either side.
            if ((decimal)seed < new Decimal(bpeusp.vskuhm(216)))
            {
                // The XOR below changes the seed that is forwarded at the end, so this residue
                // test decides which of two values the next link receives.
                if (seed % (ulong)(long)bpeusp.vskuhm(23) < (ulong)(long)bpeusp.vskuhm(2529))
                {
                    seed ^= (ulong)bpeusp.vskuhm(2596);
                }
                // The remainder is used only to build a string whose length is measured; its
                // numeric value is not kept.
                ulong remainder = seed % (ulong)(long)bpeusp.vskuhm(2597);
                // ToArray().Count() counts the characters of the formatted remainder joined to a
                // looked-up suffix, and an early exit needs that total to be under the vskuhm(4)
                // bound.
                if ((remainder.ToString(bpeuss.vskuhw("", 60023)) + bpeuss.vskuhw("", 62103)).ToArray().Count() < (long)bpeusp.vskuhm(4))
                {
                    // Early exit: the result is true or false depending only on whether vskuhm(2)
                    // is nonzero, and the key is never examined on this path.
                    return (long)bpeusp.vskuhm(2) != 0;
                }
            }
            // Forwards the reduced and possibly XORed seed with the key unchanged; no link in this
            // relay alters key.
            return bpetcz.copvmh(seed, key);
        }
    }
    internal static class bpetcz
    {
        internal static bool copvmh(ulong seed, String key)
        {
            seed %= (ulong)(long)bpeusp.vskuhm(2598);
            if ((decimal)seed < new Decimal(bpeusp.vskuhm(221)))
            {
                if (seed % (ulong)(long)bpeusp.vskuhm(2599) < (ulong)(long)bpeusp.vskuhm(2585))
                {
                    seed ^= (ulong)bpeusp.vskuhm(2600);
                }
                ulong remainder = seed % (ulong)(long)bpeusp.vskuhm(2601);
                if ((remainder.ToString(bpeuss.vskuhw("", 58737)) + bpeuss.vskuhw("", 59616)).ToArray().Count() < (long)bpeusp.vskuhm(4))
                {
                    return (long)bpeusp.vskuhm(2) != 0;
                }
            }
            // Each link reduces the seed by its own modulus, so the value arriving at the last
            // link has passed through every modulus in turn.
            return bpetda.kvocmf(seed, key);
        }
    }
    internal static class bpetda
    {
        internal static bool kvocmf(ulong seed, String key)
        {
            seed %= (ulong)(long)bpeusp.vskuhm(2602);
            if ((decimal)seed < new Decimal(bpeusp.vskuhm(210)))
            {
                if (seed % (ulong)(long)bpeusp.vskuhm(125) < (ulong)(long)bpeusp.vskuhm(1830))
                {
                    seed ^= (ulong)bpeusp.vskuhm(2603);
                }
                ulong remainder = seed % (ulong)(long)bpeusp.vskuhm(2604);
                if ((remainder.ToString(bpeuss.vskuhw("", 62079)) + bpeuss.vskuhw("", 60439)).ToArray().Count() < (long)bpeusp.vskuhm(4))
                {
                    return (long)bpeusp.vskuhm(2) != 0;
                }
            }
            return bpetdb.joqone(seed, key);
        }
    }
    internal static class bpetdb
    {
        internal static bool joqone(ulong seed, String key)
        {
            seed %= (ulong)(long)bpeusp.vskuhm(2605);
            if ((decimal)seed < new Decimal(bpeusp.vskuhm(141)))
            {
                if (seed % (ulong)(long)bpeusp.vskuhm(2606) < (ulong)(long)bpeusp.vskuhm(2607))
                {
                    seed ^= (ulong)bpeusp.vskuhm(2608);
                }
                ulong remainder = seed % (ulong)(long)bpeusp.vskuhm(2609);
                if ((remainder.ToString(bpeuss.vskuhw("", 57491)) + bpeuss.vskuhw("", 60368)).ToArray().Count() < (long)bpeusp.vskuhm(4))
                {
                    return (long)bpeusp.vskuhm(2) != 0;
                }
            }
            return bpetdc.yfrelq(seed, key);
        }
    }
    internal static class bpetdc
    {
        internal static bool yfrelq(ulong seed, String key)
        {
            seed %= (ulong)(long)bpeusp.vskuhm(2610);
            if ((decimal)seed < new Decimal(bpeusp.vskuhm(167)))
            {
                if (seed % (ulong)(long)bpeusp.vskuhm(168) < (ulong)(long)bpeusp.vskuhm(2611))
                {
                    seed ^= (ulong)bpeusp.vskuhm(2612);
                }
                ulong remainder = seed % (ulong)(long)bpeusp.vskuhm(2613);
                if ((remainder.ToString(bpeuss.vskuhw("", 62990)) + bpeuss.vskuhw("", 61921)).ToArray().Count() < (long)bpeusp.vskuhm(4))
                {
                    return (long)bpeusp.vskuhm(2) != 0;
                }
            }
            return bpetdd.npuqvo(seed, key);
        }
    }
    internal static class bpetdd
    {
        internal static bool npuqvo(ulong seed, String key)
        {
            seed %= (ulong)(long)bpeusp.vskuhm(2614);
            if ((decimal)seed < new Decimal(bpeusp.vskuhm(99)))
            {
                if (seed % (ulong)(long)bpeusp.vskuhm(101) < (ulong)(long)bpeusp.vskuhm(216))
                {
                    seed ^= (ulong)bpeusp.vskuhm(2615);
                }
                ulong remainder = seed % (ulong)(long)bpeusp.vskuhm(2616);
                if ((remainder.ToString(bpeuss.vskuhw("", 60877)) + bpeuss.vskuhw("", 63298)).ToArray().Count() < (long)bpeusp.vskuhm(4))
                {
                    return (long)bpeusp.vskuhm(2) != 0;
                }
            }
            return bpetde.rqanse(seed, key);
        }
    }
    internal static class bpetde
    {
        internal static bool rqanse(ulong seed, String key)
        {
            seed %= (ulong)(long)bpeusp.vskuhm(2617);
            if ((decimal)seed < new Decimal(bpeusp.vskuhm(128)))
            {
                if (seed % (ulong)(long)bpeusp.vskuhm(43) < (ulong)(long)bpeusp.vskuhm(509))
                {
                    seed ^= (ulong)bpeusp.vskuhm(2618);
                }
                ulong remainder = seed % (ulong)(long)bpeusp.vskuhm(2619);
                if ((remainder.ToString(bpeuss.vskuhw("", 61179)) + bpeuss.vskuhw("", 63300)).ToArray().Count() < (long)bpeusp.vskuhm(4))
                {
                    return (long)bpeusp.vskuhm(2) != 0;
                }
            }
            return bpetdf.wvgwqv(seed, key);
        }
    }
    internal static class bpetdf
    {
        internal static bool wvgwqv(ulong seed, String key)
        {
            seed %= (ulong)(long)bpeusp.vskuhm(2620);
            if ((decimal)seed < new Decimal(bpeusp.vskuhm(260)))
            {
                if (seed % (ulong)(long)bpeusp.vskuhm(2621) < (ulong)(long)bpeusp.vskuhm(161))
                {
                    seed ^= (ulong)bpeusp.vskuhm(2622);
                }
                ulong remainder = seed % (ulong)(long)bpeusp.vskuhm(2623);
                if ((remainder.ToString(bpeuss.vskuhw("", 61315)) + bpeuss.vskuhw("", 62850)).ToArray().Count() < (long)bpeusp.vskuhm(4))
                {
                    return (long)bpeusp.vskuhm(2) != 0;
                }
            }
            return bpetdg.kgscnc(seed, key);
        }
    }
    internal static class bpetdg
    {
        internal static bool kgscnc(ulong seed, String key)
        {
            seed %= (ulong)(long)bpeusp.vskuhm(2624);
            if ((decimal)seed < new Decimal(bpeusp.vskuhm(10)))
            {
                if (seed % (ulong)(long)bpeusp.vskuhm(2625) < (ulong)(long)bpeusp.vskuhm(2626))
                {
                    seed ^= (ulong)bpeusp.vskuhm(2627);
                }
                ulong remainder = seed % (ulong)(long)bpeusp.vskuhm(2628);
                if ((remainder.ToString(bpeuss.vskuhw("", 60743)) + bpeuss.vskuhw("", 59322)).ToArray().Count() < (long)bpeusp.vskuhm(4))
                {
                    return (long)bpeusp.vskuhm(2) != 0;
                }
            }
            return bpetdh.dmxrju(seed, key);
        }
    }
    /// <summary>
    /// Last link of the first relay; unlike the earlier links it mixes in the clock and keeps state
    /// between calls.
    /// </summary>
    internal static class bpetdh
    {
        /// <summary>
        /// Static latch shared by every call: once it is true nothing here resets it, so later
        /// calls skip the comparison and take the fixed-result exit.
        /// </summary>
        internal static bool hufuvh = new bool();
        internal static bool dmxrju(ulong seed, String key)
        {
            // Adds the current clock millisecond (0 to 999) through long arithmetic, so one input
            // seed can give different values from call to call; for example, seed 5000 at
            // millisecond 250 becomes 5250.
            seed = (ulong)((long)seed + (long)System.DateTime.Now.Millisecond);
            // The text is the seed's plain decimal form followed by a formatted string that embeds
            // the key and the seed's hash code.
            String text = seed.ToString() + String.Format(bpeuss.vskuhw("", 60302), key, seed.GetHashCode());
            if (!hufuvh)
            {
                // The latch is set only when that text equals the seed formatted with another
                // looked-up format; when they differ it stays false and the same test runs on the
                // next call.
                hufuvh = (text == seed.ToString(bpeuss.vskuhw("", 60987)));
            }
            if (!hufuvh)
            {
                // With the latch clear the decision passes to bpetgb.nehjyr with the key alone,
                // and the seed goes no further.
                return bpetgb.nehjyr(key);
            }
            String.Format(bpeuss.vskuhw("", 59383), seed.GetHashCode());
            // With the latch set the result is fixed by whether vskuhm(0) is nonzero.
            return (long)bpeusp.vskuhm(0) != 0;
        }
    }
    internal static class bpetdi
    {
        /// <summary>
        /// Public entry point. message starts empty so the catch block can prefix it, and the check
        /// always starts from the fixed seed vskuhm(2629) whatever the caller passes.
        /// </summary>
        public static bool kwugeo(String key, String context, Assembly assembly, out String message)
        {
            message = "";
            try
            {
                return bpetdj.qelqdo((ulong)bpeusp.vskuhm(2629), key, context, assembly, out message);
            }
            catch (Exception ex)
            {
                // Any failure is reported through LicensingException.Throw with the current
                // message, a looked-up separator and the exception text, trimmed at both ends.
                EvtaLiaware.Licenses.Exceptions.LicensingException.Throw((message + bpeuss.vskuhw("", 62252) + ex.Message).Trim());
                // If that call returns, a generic exception is thrown, so a failed check never
                // ends the catch block normally and never hands the caller a result.
                throw new Exception(bpeuss.vskuhw("", 62627));
            }
        }
    }
    internal static class bpetdl
    {
        /// <summary>
        /// Drives a loop over step in which each case updates state, branch, remainder or selector
        /// and picks the next step. The loop ends only by returning, either a fixed boolean or a
        /// call to bpetdm.iuytyi with the same arguments.
        /// </summary>
        internal static bool fedrok(ulong seed, String key, String context, Assembly assembly, out String message)
        {
            // message stays null on the fixed-result exit unless the selector case that formats it
            // has already run.
            message = null;
            int hash = 0;
            ulong remainder = 0;
            int selector = 0;
            int state = 0;
            int branch = 0;
            seed %= (ulong)(long)bpeusp.vskuhm(2640);
            // Begins at step 4, which loads state from bpeupv.hsyars and sets branch to 3 before
            // the first dispatch.
            int step = 4;
            while (true)
            {
                switch (step)
                {
                    case 0:
                        state ^= bpeusp.vskuhm(158);
                        step = 3;
                        break;
                    case 1:
                        // Step 1 is the dispatcher: branch is XORed with a lookup, and the result
                        // minus 118 picks the next step. Results 0 to 3 map to steps 4, 6, 7 and
                        // 0, and anything else falls back to step 3; for example, a result of 119
                        // gives 1 and so step 6.
                        branch ^= bpeusp.vskuhm(1151);
                        switch (branch - 118)
                        {
                            case 0: step = 4; break;
                            case 1: step = 6; break;
                            case 2: step = 7; break;
                            case 3: step = 0; break;
                            default: step = 3; break;
                        }
                        break;
                    case 3:
                        // Step 3 reloads branch from a lookup so the dispatcher runs again with a
                        // new value.
                        branch = bpeusp.vskuhm(105);
                        step = 1;
                        break;
                    case 4:
                        state = bpeupv.hsyars(95);
                        branch = 3;
                        step = 1;
                        break;
                    case 6:
                        // Step 6 branches on state. Only -120 to -117 lead toward the seed tests,
                        // and any other state sets branch to 12 and goes back through the
                        // dispatcher.
                        switch (state)
                        {
                            case -120:
                                // Seeds whose residue reaches the bound go straight to the
                                // remainder step without the XOR. Others set state to -7 and pass
                                // through step 0, which XORs state with a lookup before
                                // dispatching again.
                                if (seed % (ulong)(long)bpeusp.vskuhm(40) >= (ulong)(long)bpeusp.vskuhm(18))
                                {
                                    step = 10;
                                }
                                else
                                {
                                    state = -7;
                                    step = 0;
                                }
                                break;
                            case -119:
                                // Seeds at or above this bound skip the remaining steps and are
                                // forwarded at once.
                                if (seed >= (ulong)(long)bpeusp.vskuhm(2641))
                                {
                                    return bpetdm.iuytyi(seed, key, context, assembly, out message);
                                }
                                state = -6;
                                step = 0;
                                break;
                            case -118:
                                state = -8;
                                step = 0;
                                break;
                            case -117:
                                // State -117 leads to step 9, the only place this method XORs the
                                // seed before taking the remainder.
                                step = 9;
                                break;
                            default:
                                branch = 12;
                                step = 1;
                                break;
                        }
                        break;
                    case 7:
                        branch = bpeusp.vskuhm(3);
                        step = 1;
                        break;
                    case 9:
                        seed ^= (ulong)bpeusp.vskuhm(2642);
                        step = 10;
                        break;
                    case 10:
                        // remainder is taken once per visit to step 10. selector then starts from
                        // a lookup and is XORed again on each pass through step 11 until it lands
                        // in the 118 to 122 range.
                        remainder = seed % (ulong)(long)bpeusp.vskuhm(2643);
                        selector = bpeusp.vskuhm(105);
                        step = 11;
                        break;
                    case 11:
                        selector ^= bpeusp.vskuhm(904);
                        switch (selector)
                        {
                            case 118:
                                // hash is the string hash code of the formatted remainder. On .NET
                                // Core string hash codes are randomized per process, so this value
                                // can differ between runs.
                                hash = remainder.ToString(bpeuss.vskuhw("", 58434)).GetHashCode();
                                selector = 2;
                                break;
                            case 119:
                                selector = 12;
                                break;
                            case 120:
                                // The only place this method gives message text: the looked-up
                                // format applied to the current seed.
                                message = String.Format(bpeuss.vskuhw("", 59745), seed);
                                selector = bpeusp.vskuhm(0);
                                break;
                            case 121:
                                // The length test uses hash's decimal text plus a suffix. A
                                // negative hash adds a minus sign, so -42 gives one more character
                                // than 42; short text sends selector to 3, and longer text
                                // forwards the call.
                                if ((hash.ToString() + bpeuss.vskuhw("", 59730)).ToArray().Count() < (long)bpeusp.vskuhm(4))
                                {
                                    selector = 3;
                                    break;
                                }
                                return bpetdm.iuytyi(seed, key, context, assembly, out message);
                            case 122:
                                return (long)bpeusp.vskuhm(2) != 0;
                            default:
                                // Unmatched selector values restart from the same lookup, so the
                                // loop keeps XORing until a handled case is reached.
                                selector = bpeusp.vskuhm(105);
                                break;
                        }
                        break;
                }
            }
        }
    }
    internal static class bpetdm
    {
        /// <summary>
        /// Same loop shape as bpetdl.fedrok, with its own lookups: state comes from bpeswh.lfpbwt,
        /// the dispatcher subtracts 122, and forwarding goes to bpetdn.wvpnpr.
        /// </summary>
        internal static bool iuytyi(ulong seed, String key, String context, Assembly assembly, out String message)
        {
            message = null;
            int hash = 0;
            ulong remainder = 0;
            int selector = 0;
            int state = 0;
            int branch = 0;
            seed %= (ulong)(long)bpeusp.vskuhm(2644);
            int step = 4;
            while (true)
            {
                switch (step)
                {
                    case 0:
                        state ^= bpeusp.vskuhm(911);
                        step = 3;
                        break;
                    case 1:
                        branch ^= bpeusp.vskuhm(911);
                        // Results 0 to 3 after subtracting 122 map to steps 4, 6, 7 and 0, and any
                        // other result goes to step 3.
                        switch (branch - 122)
                        {
                            case 0: step = 4; break;
                            case 1: step = 6; break;
                            case 2: step = 7; break;
                            case 3: step = 0; break;
                            default: step = 3; break;
                        }
                        break;
                    case 3:
                        branch = bpeusp.vskuhm(1);
                        step = 1;
                        break;
                    case 4:
                        state = bpeswh.lfpbwt(70);
                        branch = 0;
                        step = 1;
                        break;
                    case 6:
                        switch (state)
                        {
                            case -119:
                                if (seed >= (ulong)(long)bpeusp.vskuhm(2645))
                                {
                                    return bpetdn.wvpnpr(seed, key, context, assembly, out message);
                                }
                                state = -10;
                                step = 0;
                                break;
                            case -118:
                                // State -118 reloads state from bpeulr.cjuqiw and then passes it
                                // through step 0's XOR, so the next state value depends on both
                                // lookups.
                                state = bpeulr.cjuqiw(83);
                                step = 0;
                                break;
                            case -117:
                                // Residues at or above vskuhm(5) go on to the remainder step;
                                // smaller ones set state to -15 and loop through step 0.
                                if (seed % (ulong)(long)bpeusp.vskuhm(2646) >= (ulong)(long)bpeusp.vskuhm(5))
                                {
                                    step = 10;
                                }
                                else
                                {
                                    state = -15;
                                    step = 0;
                                }
                                break;
                            case -116:
                                step = 9;
                                break;
                            default:
                                branch = bpeusp.vskuhm(18);
                                step = 1;
                                break;
                        }
                        break;
                    case 7:
                        branch = 1;
                        step = 1;
                        break;
                    case 9:
                        seed ^= (ulong)bpeusp.vskuhm(2647);
                        step = 10;
                        break;
                    case 10:
                        remainder = seed % (ulong)(long)bpeusp.vskuhm(2648);
                        selector = bpeupv.hsyars(90);
                        step = 11;
                        break;
                    case 11:
                        // Here the selector cases are negative, -125 to -121, because the XOR is
                        // applied to a value from bpeupv.hsyars.
                        selector ^= bpeusp.vskuhm(2573);
                        switch (selector)
                        {
                            case -125:
                                // The sense is the reverse of the matching test in bpetdl: here
                                // text at or above the bound forwards the call, and shorter text
                                // sets selector to -16 and keeps looping.
                                if ((hash.ToString() + bpeuss.vskuhw("", 63057)).ToArray().Count() >= (long)bpeusp.vskuhm(4))
                                {
                                    return bpetdn.wvpnpr(seed, key, context, assembly, out message);
                                }
                                selector = -16;
                                break;
                            case -124:
                                // message is formatted from the seed, and selector is then
                                // reloaded from bpeswh.lfpbwt instead of being set to a literal.
                                message = String.Format(bpeuss.vskuhw("", 62432), seed);
                                selector = bpeswh.lfpbwt(73);
                                break;
                            case -123:
                                selector = -15;
                                break;
                            case -122:
                                hash = remainder.ToString(bpeuss.vskuhw("", 62786)).GetHashCode();
                                selector = -9;
                                break;
                            case -121:
                                return (long)bpeusp.vskuhm(2) != 0;
                            default:
                                selector = bpeupv.hsyars(90);
                                break;
                        }
                        break;
                }
            }
        }
    }
    internal static class bpetdn
    {
        /// <summary>
        /// Third loop in the relay; it adds a second dispatch on state (step 4) and forwards to
        /// bpetdo.ohairu.
        /// </summary>
        internal static bool wvpnpr(ulong seed, String key, String context, Assembly assembly, out String message)
        {
            message = null;
            int hash = 0;
            ulong remainder = 0;
            int selector = 0;
            int state = 0;
            int branch = 0;
            seed %= (ulong)(long)bpeusp.vskuhm(2649);
            // Begins at step 7, which sets state from vskuhm(3) and branch to -6 before
            // dispatching.
            int step = 7;
            while (true)
            {
                switch (step)
                {
                    case 0:
                        state ^= bpeusp.vskuhm(1379);
                        step = 3;
                        break;
                    case 1:
                        branch ^= bpeusp.vskuhm(911);
                        // This dispatcher adds 124 instead of subtracting, so branch values XORed
                        // to -124 through -121 select steps 4, 6, 7 and 0.
                        switch (branch + 124)
                        {
                            case 0: step = 4; break;
                            case 1: step = 6; break;
                            case 2: step = 7; break;
                            case 3: step = 0; break;
                            default: step = 3; break;
                        }
                        break;
                    case 3:
                        branch = bpeswh.lfpbwt(64);
                        step = 1;
                        break;
                    case 4:
                        // Step 4 maps state minus 122 to steps 9 to 12, and any other state goes
                        // to step 5, which sets branch to -5 and dispatches again.
                        switch (state - 122)
                        {
                            case 0: step = 9; break;
                            case 1: step = 10; break;
                            case 2: step = 11; break;
                            case 3: step = 12; break;
                            default: step = 5; break;
                        }
                        break;
                    case 5:
                        branch = -5;
                        step = 1;
                        break;
                    case 6:
                        branch = bpeupv.hsyars(87);
                        step = 1;
                        break;
                    case 7:
                        state = bpeusp.vskuhm(3);
                        branch = -6;
                        step = 1;
                        break;
                    case 9:
                        // Residues of at least vskuhm(1) go straight to the remainder step; the
                        // rest load state from vskuhm(5) and loop through step 0.
                        if (seed % (ulong)(long)bpeusp.vskuhm(2646) >= (ulong)(long)bpeusp.vskuhm(1))
                        {
                            step = 13;
                        }
                        else
                        {
                            state = bpeusp.vskuhm(5);
                            step = 0;
                        }
                        break;
                    case 10:
                        // Seeds at or above this bound are forwarded at once; others set state to
                        // 3 and continue the loop.
                        if (seed >= (ulong)(long)bpeusp.vskuhm(2650))
                        {
                            return bpetdo.ohairu(seed, key, context, assembly, out message);
                        }
                        state = 3;
                        step = 0;
                        break;
                    case 11:
                        state = 5;
                        step = 0;
                        break;
                    case 12:
                        // Step 12 is the only step that XORs the seed, and it always continues to
                        // the remainder step.
                        seed ^= (ulong)bpeusp.vskuhm(2651);
                        step = 13;
                        break;
                    case 13:
                        remainder = seed % (ulong)(long)bpeusp.vskuhm(2652);
                        selector = bpeupv.hsyars(94);
                        step = 14;
                        break;
                    case 14:
                        selector ^= bpeusp.vskuhm(1151);
                        switch (selector)
                        {
                            case -116:
                                hash = remainder.ToString(bpeuss.vskuhw("", 63200)).GetHashCode();
                                selector = -9;
                                break;
                            case -115:
                                // Short hash text reloads selector from bpeswh.lfpbwt and keeps
                                // looping; otherwise the call is forwarded with the current seed
                                // and message.
                                if ((hash.ToString() + bpeuss.vskuhw("", 62134)).ToArray().Count() < (long)bpeusp.vskuhm(4))
                                {
                                    selector = bpeswh.lfpbwt(70);
                                    break;
                                }
                                return bpetdo.ohairu(seed, key, context, assembly, out message);
                            case -114:
                                message = String.Format(bpeuss.vskuhw("", 58931), seed);
                                selector = -22;
                                break;
                            case -113:
                                selector = -11;
                                break;
                            case -112:
                                // Fixed-result exit: the value depends only on whether vskuhm(2)
                                // is nonzero, as in every other link.
                                return (long)bpeusp.vskuhm(2) != 0;
                            default:
                                selector = bpeupv.hsyars(94);
                                break;
                        }
                        break;
                }
            }
        }
    }
}
