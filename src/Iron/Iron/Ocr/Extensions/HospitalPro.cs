/*
 * Two chains of static methods pass a 64-bit seed, a key string and an ojvtgd value from class to
 * class, and every stage reduces the seed, may XOR it, and runs a string-hash length test that can
 * end the chain early. The bool-returning chain starts at ojvtnm.bfiacq, which can answer directly
 * with a formatted message; otherwise it moves on to ojvtnn.gchlpq, which mixes in the clock's
 * milliseconds, may latch the static flag ojvtnn.hatggw, and otherwise hands only key and kind to
 * ojvtqg.airdew for the result and message. The void chain starts at ojvtno.muntah with a fixed
 * seed, passes through twenty-six stages from ojvtnp to ojvtoo, and ends in ojvtop.shloiu unless a
 * stage returns first. Every number and format string is fetched by integer index from
 * ojvtzi.wdvcwd or ojvtzh.wdvcvz, so editing an index changes that stage's arithmetic or text. The
 * one piece of shared state is hatggw.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// First stage of the bool chain; it either sets the out message and returns itself, or
    /// forwards the possibly altered seed to ojvtnn.gchlpq.
    /// </summary>
    internal static class ojvtnm
    {
        /// <summary>
        /// The out message is assigned on both paths, here or by the callee, so callers can always
        /// read it after the call returns.
        /// </summary>
        internal static bool bfiacq(ulong seed, string key, ojvtgd kind, out string message)
        {
            // The modulus bounds the seed below that value before any test, whatever the caller
            // passed; for example, if the lookup returned 100, a seed of 250 would become 50.
            seed %= (ulong)ojvtzi.wdvcwd(825);
            // Only seeds below this second lookup run the hash test; larger reduced seeds skip
            // straight to the forward call with their reduced value.
            if (seed < (ulong)ojvtzi.wdvcwd(826))
            {
                // The XOR is applied only when the seed's remainder falls below the small
                // threshold, and it can lift the seed back above the earlier modulus, which the
                // next stage's own modulus then reduces again.
                if (seed % (ulong)ojvtzi.wdvcwd(827) < (ulong)ojvtzi.wdvcwd(7))
                {
                    seed ^= (ulong)ojvtzi.wdvcwd(828);
                }

                // The seed is reduced once more, formatted with a looked-up format string, and
                // hashed; string.GetHashCode is randomized per process on runtimes that randomize
                // string hashing, so this value need not repeat between runs.
                int hash = (seed % (ulong)ojvtzi.wdvcwd(829)).ToString(ojvtzh.wdvcvz(45813)).GetHashCode();
                // An int's decimal text is 1 to 11 characters long, from "0" to "-2147483648", so
                // this length test depends on the hash's sign and digit count plus the length of
                // the appended suffix.
                if ((hash.ToString() + ojvtzh.wdvcvz(45819)).ToCharArray().Length < ojvtzi.wdvcwd(6))
                {
                    // The message embeds the reduced, possibly XOR-ed seed, not the caller's
                    // original value.
                    message = string.Format(ojvtzh.wdvcvz(45794), seed);
                    message.Substring(ojvtzi.wdvcwd(0), message.Length - ojvtzi.wdvcwd(1));
                    // The bool result comes from comparing a looked-up int with zero, so the
                    // returned value depends entirely on what index 0 yields.
                    return ojvtzi.wdvcwd(0) != 0;
                }
            }

            // The reduced seed is passed on, so gchlpq works on a value already bounded here
            // rather than the caller's raw seed.
            return ojvtnn.gchlpq(seed, key, kind, out message);
        }
    }

    /// <summary>
    /// Second stage of the bool chain and owner of the static flag that can short-circuit later
    /// calls.
    /// </summary>
    internal static class ojvtnn
    {
        /// <summary>
        /// Static and unsynchronized, so it is shared by every call on every thread in the process.
        /// </summary>
        internal static bool hatggw;

        /// <summary>
        /// Returns either a message built from kind with a bool from a lookup, or whatever
        /// ojvtqg.airdew produces for the same key and kind.
        /// </summary>
        internal static bool gchlpq(ulong seed, string key, ojvtgd kind, out string message)
        {
            // DateTime.Now.Millisecond is 0 to 999, so the seed shifts by a clock-dependent
            // amount; ulong addition wraps in the default unchecked context instead of throwing.
            seed += (ulong)DateTime.Now.Millisecond;
            // The combined text is the seed's digits followed by key and kind formatted through a
            // looked-up pattern.
            string combined = seed.ToString() + string.Format(ojvtzh.wdvcvz(45847), key, kind);
            // The comparison runs only while the flag is false, and this method assigns the flag
            // only here, so once it becomes true it stays set for every later call.
            if (!ojvtnn.hatggw)
            {
                // Equality needs the combined string to match the seed's own formatted text
                // exactly; it depends on the clock-adjusted seed, key and kind together.
                ojvtnn.hatggw = combined == seed.ToString(ojvtzh.wdvcvz(45837));
            }

            // Read after the possible assignment above, so a match on this call takes effect
            // immediately, not only on the next one.
            if (ojvtnn.hatggw)
            {
                // The message names only kind; neither key nor seed appears in it.
                message = string.Format(ojvtzh.wdvcvz(45839), kind);
                message.Substring(ojvtzi.wdvcwd(0), message.Length - ojvtzi.wdvcwd(1));
                return ojvtzi.wdvcwd(1) != 0;
            }

            // The seed is dropped here, so the final callee sees only key and kind.
            return ojvtqg.airdew(key, kind, out message);
        }
    }

    /// <summary>
    /// Entry point of the void chain; it has no result and reports nothing back to its caller.
    /// </summary>
    internal static class ojvtno
    {
        public static void muntah(string key, ojvtgd kind)
        {
            // The starting seed is a fixed lookup, so each call begins from the same value; only
            // key and kind differ between calls.
            ulong seed = (ulong)ojvtzi.wdvcwd(830);
            // Control passes through up to twenty-six stages in a fixed order, each calling the
            // next unless its hash test returns first.
            ojvtnp.eabcpz(seed, key, kind);
        }
    }

    /// <summary>
    /// First of the identical void stages: modulus, range test, conditional XOR, hash-length test,
    /// then a forward call.
    /// </summary>
    internal static class ojvtnp
    {
        internal static void eabcpz(ulong seed, string key, ojvtgd kind)
        {
            // Each stage reduces with its own lookup, so the seed range differs per stage; for
            // example, a modulus of 7 would map a seed of 20 to 6.
            seed %= (ulong)ojvtzi.wdvcwd(831);
            if (seed < (ulong)ojvtzi.wdvcwd(832))
            {
                // A remainder below the threshold triggers the XOR; with a divisor of 5 and a
                // threshold of 2, a seed of 11 (remainder 1) would be XOR-ed, while 13 (remainder
                // 3) would not.
                if (seed % (ulong)ojvtzi.wdvcwd(348) < (ulong)ojvtzi.wdvcwd(7))
                {
                    seed ^= (ulong)ojvtzi.wdvcwd(833);
                }

                // The hash is taken over the re-reduced seed's formatted text, as in bfiacq, and
                // is discarded after the length test.
                int hash = (seed % (ulong)ojvtzi.wdvcwd(834)).ToString(ojvtzh.wdvcvz(45885)).GetHashCode();
                // LINQ's ToArray on a string yields one element per char, so its Length equals the
                // string length, the same as ToCharArray in other stages; this is why System.Linq
                // is imported.
                if ((hash.ToString() + ojvtzh.wdvcvz(45859)).ToArray().Length < ojvtzi.wdvcwd(6))
                {
                    // Returning here stops the whole chain, and every later stage is skipped for
                    // this call.
                    return;
                }
            }

            // The seed handed on already reflects this stage's modulus and any XOR.
            ojvtnq.pkokdj(seed, key, kind);
        }
    }

    internal static class ojvtnq
    {
        internal static void pkokdj(ulong seed, string key, ojvtgd kind)
        {
            // Same pattern as the stage before, but with its own modulus, range bound and XOR
            // lookup.
            seed %= (ulong)ojvtzi.wdvcwd(835);
            if (seed < (ulong)ojvtzi.wdvcwd(836))
            {
                // The remainder threshold here uses lookup 8 where most stages use 6 or 7, so the
                // XOR fires for a different share of seeds.
                if (seed % (ulong)ojvtzi.wdvcwd(837) < (ulong)ojvtzi.wdvcwd(8))
                {
                    seed ^= (ulong)ojvtzi.wdvcwd(206);
                }

                int hash = (seed % (ulong)ojvtzi.wdvcwd(678)).ToString(ojvtzh.wdvcvz(45871)).GetHashCode();
                if ((hash.ToString() + ojvtzh.wdvcvz(45909)).ToArray().Length < ojvtzi.wdvcwd(6))
                {
                    return;
                }
            }

            // Reached when the seed was out of range or the hash text was long enough.
            ojvtnr.lcnfjm(seed, key, kind);
        }
    }

    internal static class ojvtnr
    {
        internal static void lcnfjm(ulong seed, string key, ojvtgd kind)
        {
            seed %= (ulong)ojvtzi.wdvcwd(838);
            if (seed < (ulong)ojvtzi.wdvcwd(839))
            {
                // The divisor lookup 685 sits outside this stage's own consecutive run of indices,
                // just as the divisors in several other stages do.
                if (seed % (ulong)ojvtzi.wdvcwd(685) < (ulong)ojvtzi.wdvcwd(7))
                {
                    seed ^= (ulong)ojvtzi.wdvcwd(840);
                }

                int hash = (seed % (ulong)ojvtzi.wdvcwd(572)).ToString(ojvtzh.wdvcvz(45888)).GetHashCode();
                if ((hash.ToString() + ojvtzh.wdvcvz(45894)).ToArray().Length < ojvtzi.wdvcwd(6))
                {
                    return;
                }
            }

            ojvtns.desyvj(seed, key, kind);
        }
    }

    internal static class ojvtns
    {
        internal static void desyvj(ulong seed, string key, ojvtgd kind)
        {
            seed %= (ulong)ojvtzi.wdvcwd(841);
            if (seed < (ulong)ojvtzi.wdvcwd(842))
            {
                // Here the threshold and the length test share lookup 6, so both compare against
                // the same number.
                if (seed % (ulong)ojvtzi.wdvcwd(843) < (ulong)ojvtzi.wdvcwd(6))
                {
                    seed ^= (ulong)ojvtzi.wdvcwd(844);
                }

                int hash = (seed % (ulong)ojvtzi.wdvcwd(296)).ToString(ojvtzh.wdvcvz(45937)).GetHashCode();
                if ((hash.ToString() + ojvtzh.wdvcvz(45939)).ToCharArray().Length < ojvtzi.wdvcwd(6))
                {
                    return;
                }
            }

            // Forwarding keeps seed, key and kind unchanged apart from the seed arithmetic above.
            ojvtnt.fleljc(seed, key, kind);
        }
    }

    internal static class ojvtnt
    {
        internal static void fleljc(ulong seed, string key, ojvtgd kind)
        {
            seed %= (ulong)ojvtzi.wdvcwd(845);
            if (seed < (ulong)ojvtzi.wdvcwd(846))
            {
                // A threshold from lookup 68 gives this stage a remainder cutoff that differs from
                // the small indices used elsewhere.
                if (seed % (ulong)ojvtzi.wdvcwd(847) < (ulong)ojvtzi.wdvcwd(68))
                {
                    seed ^= (ulong)ojvtzi.wdvcwd(848);
                }

                int hash = (seed % (ulong)ojvtzi.wdvcwd(744)).ToString(ojvtzh.wdvcvz(45950)).GetHashCode();
                if ((hash.ToString() + ojvtzh.wdvcvz(45920)).ToCharArray().Length < ojvtzi.wdvcwd(6))
                {
                    return;
                }
            }

            ojvtnu.subyqe(seed, key, kind);
        }
    }

    internal static class ojvtnu
    {
        internal static void subyqe(ulong seed, string key, ojvtgd kind)
        {
            seed %= (ulong)ojvtzi.wdvcwd(849);
            if (seed < (ulong)ojvtzi.wdvcwd(850))
            {
                // The divisor comes from lookup 258, so the XOR condition here does not follow
                // this stage's own modulus.
                if (seed % (ulong)ojvtzi.wdvcwd(258) < (ulong)ojvtzi.wdvcwd(7))
                {
                    seed ^= (ulong)ojvtzi.wdvcwd(851);
                }

                int hash = (seed % (ulong)ojvtzi.wdvcwd(852)).ToString(ojvtzh.wdvcvz(45931)).GetHashCode();
                if ((hash.ToString() + ojvtzh.wdvcvz(45969)).ToArray().Length < ojvtzi.wdvcwd(6))
                {
                    return;
                }
            }

            ojvtnv.oqhmel(seed, key, kind);
        }
    }

    internal static class ojvtnv
    {
        internal static void oqhmel(ulong seed, string key, ojvtgd kind)
        {
            seed %= (ulong)ojvtzi.wdvcwd(853);
            if (seed < (ulong)ojvtzi.wdvcwd(854))
            {
                // Lookup 8 again sets the remainder cutoff, as in ojvtnq.
                if (seed % (ulong)ojvtzi.wdvcwd(855) < (ulong)ojvtzi.wdvcwd(8))
                {
                    seed ^= (ulong)ojvtzi.wdvcwd(856);
                }

                int hash = (seed % (ulong)ojvtzi.wdvcwd(857)).ToString(ojvtzh.wdvcvz(45976)).GetHashCode();
                if ((hash.ToString() + ojvtzh.wdvcvz(45982)).ToArray().Length < ojvtzi.wdvcwd(6))
                {
                    return;
                }
            }

            ojvtnw.qgetql(seed, key, kind);
        }
    }

    internal static class ojvtnw
    {
        internal static void qgetql(ulong seed, string key, ojvtgd kind)
        {
            seed %= (ulong)ojvtzi.wdvcwd(858);
            if (seed < (ulong)ojvtzi.wdvcwd(859))
            {
                // The divisor index 412 lies outside this stage's range, as in several others.
                if (seed % (ulong)ojvtzi.wdvcwd(412) < (ulong)ojvtzi.wdvcwd(8))
                {
                    seed ^= (ulong)ojvtzi.wdvcwd(860);
                }

                int hash = (seed % (ulong)ojvtzi.wdvcwd(861)).ToString(ojvtzh.wdvcvz(45956)).GetHashCode();
                if ((hash.ToString() + ojvtzh.wdvcvz(45958)).ToArray().Length < ojvtzi.wdvcwd(6))
                {
                    return;
                }
            }

            ojvtnx.axyhlf(seed, key, kind);
        }
    }

    internal static class ojvtnx
    {
        internal static void axyhlf(ulong seed, string key, ojvtgd kind)
        {
            seed %= (ulong)ojvtzi.wdvcwd(862);
            if (seed < (ulong)ojvtzi.wdvcwd(863))
            {
                // Threshold lookup 14 is shared with ojvtok.
                if (seed % (ulong)ojvtzi.wdvcwd(617) < (ulong)ojvtzi.wdvcwd(14))
                {
                    seed ^= (ulong)ojvtzi.wdvcwd(864);
                }

                int hash = (seed % (ulong)ojvtzi.wdvcwd(865)).ToString(ojvtzh.wdvcvz(45964)).GetHashCode();
                if ((hash.ToString() + ojvtzh.wdvcvz(45966)).ToArray().Length < ojvtzi.wdvcwd(6))
                {
                    return;
                }
            }

            ojvtny.sbpivw(seed, key, kind);
        }
    }

    internal static class ojvtny
    {
        internal static void sbpivw(ulong seed, string key, ojvtgd kind)
        {
            seed %= (ulong)ojvtzi.wdvcwd(866);
            // The range bound comes from lookup 680 instead of an index next to this stage's
            // modulus.
            if (seed < (ulong)ojvtzi.wdvcwd(680))
            {
                // Threshold lookup 4 also appears in ojvtog and ojvtoj.
                if (seed % (ulong)ojvtzi.wdvcwd(867) < (ulong)ojvtzi.wdvcwd(4))
                {
                    seed ^= (ulong)ojvtzi.wdvcwd(868);
                }

                int hash = (seed % (ulong)ojvtzi.wdvcwd(869)).ToString(ojvtzh.wdvcvz(46005)).GetHashCode();
                if ((hash.ToString() + ojvtzh.wdvcvz(46011)).ToArray().Length < ojvtzi.wdvcwd(6))
                {
                    return;
                }
            }

            ojvtnz.hnegrr(seed, key, kind);
        }
    }

    internal static class ojvtnz
    {
        internal static void hnegrr(ulong seed, string key, ojvtgd kind)
        {
            seed %= (ulong)ojvtzi.wdvcwd(870);
            if (seed < (ulong)ojvtzi.wdvcwd(871))
            {
                // Divisor lookup 538 lies outside this stage's consecutive indices.
                if (seed % (ulong)ojvtzi.wdvcwd(538) < (ulong)ojvtzi.wdvcwd(7))
                {
                    seed ^= (ulong)ojvtzi.wdvcwd(872);
                }

                int hash = (seed % (ulong)ojvtzi.wdvcwd(873)).ToString(ojvtzh.wdvcvz(45987)).GetHashCode();
                if ((hash.ToString() + ojvtzh.wdvcvz(45989)).ToArray().Length < ojvtzi.wdvcwd(6))
                {
                    return;
                }
            }

            ojvtoa.crwdof(seed, key, kind);
        }
    }

    internal static class ojvtoa
    {
        internal static void crwdof(ulong seed, string key, ojvtgd kind)
        {
            seed %= (ulong)ojvtzi.wdvcwd(874);
            if (seed < (ulong)ojvtzi.wdvcwd(875))
            {
                // Threshold lookup 68 matches ojvtnt's.
                if (seed % (ulong)ojvtzi.wdvcwd(876) < (ulong)ojvtzi.wdvcwd(68))
                {
                    seed ^= (ulong)ojvtzi.wdvcwd(877);
                }

                // The hash modulus uses lookup 878, the same index ojvtoo uses for its hash step.
                int hash = (seed % (ulong)ojvtzi.wdvcwd(878)).ToString(ojvtzh.wdvcvz(46032)).GetHashCode();
                if ((hash.ToString() + ojvtzh.wdvcvz(46034)).ToCharArray().Length < ojvtzi.wdvcwd(6))
                {
                    return;
                }
            }

            ojvtob.vgggky(seed, key, kind);
        }
    }

    internal static class ojvtob
    {
        internal static void vgggky(ulong seed, string key, ojvtgd kind)
        {
            seed %= (ulong)ojvtzi.wdvcwd(879);
            // The range bound uses lookup 703, and the threshold lookup 15 appears in no other
            // stage.
            if (seed < (ulong)ojvtzi.wdvcwd(703))
            {
                if (seed % (ulong)ojvtzi.wdvcwd(101) < (ulong)ojvtzi.wdvcwd(15))
                {
                    seed ^= (ulong)ojvtzi.wdvcwd(880);
                }

                int hash = (seed % (ulong)ojvtzi.wdvcwd(881)).ToString(ojvtzh.wdvcvz(46045)).GetHashCode();
                if ((hash.ToString() + ojvtzh.wdvcvz(46047)).ToCharArray().Length < ojvtzi.wdvcwd(6))
                {
                    return;
                }
            }

            ojvtoc.qigvtv(seed, key, kind);
        }
    }

    internal static class ojvtoc
    {
        internal static void qigvtv(ulong seed, string key, ojvtgd kind)
        {
            seed %= (ulong)ojvtzi.wdvcwd(882);
            if (seed < (ulong)ojvtzi.wdvcwd(883))
            {
                // Lookup 8 is the threshold again, as in ojvtnq, ojvtnv and ojvtnw.
                if (seed % (ulong)ojvtzi.wdvcwd(884) < (ulong)ojvtzi.wdvcwd(8))
                {
                    seed ^= (ulong)ojvtzi.wdvcwd(885);
                }

                int hash = (seed % (ulong)ojvtzi.wdvcwd(886)).ToString(ojvtzh.wdvcvz(46026)).GetHashCode();
                if ((hash.ToString() + ojvtzh.wdvcvz(46028)).ToArray().Length < ojvtzi.wdvcwd(6))
                {
                    return;
                }
            }

            ojvtod.ayqgyj(seed, key, kind);
        }
    }

    internal static class ojvtod
    {
        internal static void ayqgyj(ulong seed, string key, ojvtgd kind)
        {
            seed %= (ulong)ojvtzi.wdvcwd(887);
            if (seed < (ulong)ojvtzi.wdvcwd(888))
            {
                // Threshold lookup 114 is shared only with ojvtoe.
                if (seed % (ulong)ojvtzi.wdvcwd(889) < (ulong)ojvtzi.wdvcwd(114))
                {
                    seed ^= (ulong)ojvtzi.wdvcwd(890);
                }

                int hash = (seed % (ulong)ojvtzi.wdvcwd(891)).ToString(ojvtzh.wdvcvz(46071)).GetHashCode();
                if ((hash.ToString() + ojvtzh.wdvcvz(46073)).ToArray().Length < ojvtzi.wdvcwd(6))
                {
                    return;
                }
            }

            ojvtoe.mypkrf(seed, key, kind);
        }
    }

    internal static class ojvtoe
    {
        internal static void mypkrf(ulong seed, string key, ojvtgd kind)
        {
            seed %= (ulong)ojvtzi.wdvcwd(892);
            if (seed < (ulong)ojvtzi.wdvcwd(893))
            {
                if (seed % (ulong)ojvtzi.wdvcwd(894) < (ulong)ojvtzi.wdvcwd(114))
                {
                    // The XOR value comes from lookup 459, not from an index next to this stage's
                    // modulus.
                    seed ^= (ulong)ojvtzi.wdvcwd(459);
                }

                int hash = (seed % (ulong)ojvtzi.wdvcwd(895)).ToString(ojvtzh.wdvcvz(46056)).GetHashCode();
                if ((hash.ToString() + ojvtzh.wdvcvz(46058)).ToArray().Length < ojvtzi.wdvcwd(6))
                {
                    return;
                }
            }

            ojvtof.dskggw(seed, key, kind);
        }
    }

    internal static class ojvtof
    {
        internal static void dskggw(ulong seed, string key, ojvtgd kind)
        {
            seed %= (ulong)ojvtzi.wdvcwd(896);
            if (seed < (ulong)ojvtzi.wdvcwd(897))
            {
                // Threshold lookup 17 also appears in ojvtoi and ojvtol.
                if (seed % (ulong)ojvtzi.wdvcwd(898) < (ulong)ojvtzi.wdvcwd(17))
                {
                    seed ^= (ulong)ojvtzi.wdvcwd(899);
                }

                int hash = (seed % (ulong)ojvtzi.wdvcwd(795)).ToString(ojvtzh.wdvcvz(45073)).GetHashCode();
                if ((hash.ToString() + ojvtzh.wdvcvz(45075)).ToArray().Length < ojvtzi.wdvcwd(6))
                {
                    return;
                }
            }

            ojvtog.swkuno(seed, key, kind);
        }
    }

    internal static class ojvtog
    {
        internal static void swkuno(ulong seed, string key, ojvtgd kind)
        {
            seed %= (ulong)ojvtzi.wdvcwd(900);
            if (seed < (ulong)ojvtzi.wdvcwd(901))
            {
                if (seed % (ulong)ojvtzi.wdvcwd(902) < (ulong)ojvtzi.wdvcwd(4))
                {
                    seed ^= (ulong)ojvtzi.wdvcwd(903);
                }

                // The hash modulus uses lookup 11, far below this stage's other indices.
                int hash = (seed % (ulong)ojvtzi.wdvcwd(11)).ToString(ojvtzh.wdvcvz(45082)).GetHashCode();
                if ((hash.ToString() + ojvtzh.wdvcvz(45084)).ToArray().Length < ojvtzi.wdvcwd(6))
                {
                    return;
                }
            }

            ojvtoh.bnoytv(seed, key, kind);
        }
    }

    internal static class ojvtoh
    {
        internal static void bnoytv(ulong seed, string key, ojvtgd kind)
        {
            seed %= (ulong)ojvtzi.wdvcwd(904);
            if (seed < (ulong)ojvtzi.wdvcwd(905))
            {
                // Threshold lookup 9 is shared with ojvton.
                if (seed % (ulong)ojvtzi.wdvcwd(906) < (ulong)ojvtzi.wdvcwd(9))
                {
                    seed ^= (ulong)ojvtzi.wdvcwd(907);
                }

                int hash = (seed % (ulong)ojvtzi.wdvcwd(908)).ToString(ojvtzh.wdvcvz(45060)).GetHashCode();
                if ((hash.ToString() + ojvtzh.wdvcvz(45062)).ToArray().Length < ojvtzi.wdvcwd(6))
                {
                    return;
                }
            }

            ojvtoi.hyjnhv(seed, key, kind);
        }
    }

    internal static class ojvtoi
    {
        internal static void hyjnhv(ulong seed, string key, ojvtgd kind)
        {
            seed %= (ulong)ojvtzi.wdvcwd(909);
            if (seed < (ulong)ojvtzi.wdvcwd(910))
            {
                // Lookup 17 sets the cutoff, as in ojvtof.
                if (seed % (ulong)ojvtzi.wdvcwd(911) < (ulong)ojvtzi.wdvcwd(17))
                {
                    seed ^= (ulong)ojvtzi.wdvcwd(912);
                }

                int hash = (seed % (ulong)ojvtzi.wdvcwd(385)).ToString(ojvtzh.wdvcvz(45069)).GetHashCode();
                if ((hash.ToString() + ojvtzh.wdvcvz(45071)).ToCharArray().Length < ojvtzi.wdvcwd(6))
                {
                    return;
                }
            }

            ojvtoj.plevjj(seed, key, kind);
        }
    }

    internal static class ojvtoj
    {
        internal static void plevjj(ulong seed, string key, ojvtgd kind)
        {
            seed %= (ulong)ojvtzi.wdvcwd(913);
            if (seed < (ulong)ojvtzi.wdvcwd(914))
            {
                // Lookup 4 is the threshold, as in ojvtny and ojvtog.
                if (seed % (ulong)ojvtzi.wdvcwd(915) < (ulong)ojvtzi.wdvcwd(4))
                {
                    seed ^= (ulong)ojvtzi.wdvcwd(916);
                }

                int hash = (seed % (ulong)ojvtzi.wdvcwd(917)).ToString(ojvtzh.wdvcvz(45110)).GetHashCode();
                if ((hash.ToString() + ojvtzh.wdvcvz(45112)).ToCharArray().Length < ojvtzi.wdvcwd(6))
                {
                    return;
                }
            }

            ojvtok.lcftub(seed, key, kind);
        }
    }

    internal static class ojvtok
    {
        internal static void lcftub(ulong seed, string key, ojvtgd kind)
        {
            seed %= (ulong)ojvtzi.wdvcwd(918);
            if (seed < (ulong)ojvtzi.wdvcwd(919))
            {
                // Lookup 14 is the threshold, as in ojvtnx.
                if (seed % (ulong)ojvtzi.wdvcwd(920) < (ulong)ojvtzi.wdvcwd(14))
                {
                    seed ^= (ulong)ojvtzi.wdvcwd(921);
                }

                int hash = (seed % (ulong)ojvtzi.wdvcwd(922)).ToString(ojvtzh.wdvcvz(45119)).GetHashCode();
                if ((hash.ToString() + ojvtzh.wdvcvz(45089)).ToCharArray().Length < ojvtzi.wdvcwd(6))
                {
                    return;
                }
            }

            ojvtol.irojmd(seed, key, kind);
        }
    }

    internal static class ojvtol
    {
        internal static void irojmd(ulong seed, string key, ojvtgd kind)
        {
            seed %= (ulong)ojvtzi.wdvcwd(923);
            if (seed < (ulong)ojvtzi.wdvcwd(924))
            {
                // Lookup 17 is the threshold, matching ojvtof and ojvtoi.
                if (seed % (ulong)ojvtzi.wdvcwd(925) < (ulong)ojvtzi.wdvcwd(17))
                {
                    seed ^= (ulong)ojvtzi.wdvcwd(926);
                }

                int hash = (seed % (ulong)ojvtzi.wdvcwd(812)).ToString(ojvtzh.wdvcvz(45096)).GetHashCode();
                if ((hash.ToString() + ojvtzh.wdvcvz(45098)).ToArray().Length < ojvtzi.wdvcwd(6))
                {
                    return;
                }
            }

            ojvtom.uoitvn(seed, key, kind);
        }
    }

    internal static class ojvtom
    {
        internal static void uoitvn(ulong seed, string key, ojvtgd kind)
        {
            seed %= (ulong)ojvtzi.wdvcwd(927);
            if (seed < (ulong)ojvtzi.wdvcwd(928))
            {
                // The divisor comes from lookup 537 and the threshold from lookup 6.
                if (seed % (ulong)ojvtzi.wdvcwd(537) < (ulong)ojvtzi.wdvcwd(6))
                {
                    seed ^= (ulong)ojvtzi.wdvcwd(929);
                }

                int hash = (seed % (ulong)ojvtzi.wdvcwd(930)).ToString(ojvtzh.wdvcvz(45127)).GetHashCode();
                if ((hash.ToString() + ojvtzh.wdvcvz(45135)).ToCharArray().Length < ojvtzi.wdvcwd(6))
                {
                    return;
                }
            }

            ojvton.ppjocz(seed, key, kind);
        }
    }

    internal static class ojvton
    {
        internal static void ppjocz(ulong seed, string key, ojvtgd kind)
        {
            seed %= (ulong)ojvtzi.wdvcwd(931);
            if (seed < (ulong)ojvtzi.wdvcwd(932))
            {
                // Lookup 9 is the threshold, as in ojvtoh.
                if (seed % (ulong)ojvtzi.wdvcwd(933) < (ulong)ojvtzi.wdvcwd(9))
                {
                    seed ^= (ulong)ojvtzi.wdvcwd(934);
                }

                int hash = (seed % (ulong)ojvtzi.wdvcwd(286)).ToString(ojvtzh.wdvcvz(45177)).GetHashCode();
                if ((hash.ToString() + ojvtzh.wdvcvz(45182)).ToCharArray().Length < ojvtzi.wdvcwd(6))
                {
                    return;
                }
            }

            ojvtoo.jtoemd(seed, key, kind);
        }
    }

    internal static class ojvtoo
    {
        /// <summary>
        /// Last stage of this chain; if neither test returns early, control leaves for
        /// ojvtop.shloiu with the final seed.
        /// </summary>
        internal static void jtoemd(ulong seed, string key, ojvtgd kind)
        {
            seed %= (ulong)ojvtzi.wdvcwd(935);
            if (seed < (ulong)ojvtzi.wdvcwd(936))
            {
                // Threshold lookup 36 is used by no other stage.
                if (seed % (ulong)ojvtzi.wdvcwd(937) < (ulong)ojvtzi.wdvcwd(36))
                {
                    seed ^= (ulong)ojvtzi.wdvcwd(938);
                }

                // The hash modulus reuses lookup 878, the same one ojvtoa uses.
                int hash = (seed % (ulong)ojvtzi.wdvcwd(878)).ToString(ojvtzh.wdvcvz(45163)).GetHashCode();
                if ((hash.ToString() + ojvtzh.wdvcvz(45201)).ToArray().Length < ojvtzi.wdvcwd(6))
                {
                    return;
                }
            }

            // The seed passed on here has been reduced by every one of the twenty-six stage moduli
            // in turn.
            ojvtop.shloiu(seed, key, kind);
        }
    }
}
