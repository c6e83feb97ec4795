/*
 * Runs a seed through a chain of twenty-three static stages. At each stage the seed either ends
 * the chain with a formatted message or goes on to the next stage. Each stage reduces the seed
 * modulo a value from xxbqjf.qidouc and may XOR it. It then hashes a formatted remainder and
 * returns early when the hash text plus a suffix from xxbqje.qidotz is shorter than a cutoff. The
 * seed is the only state carried forward, so every stage sees the value the one before it left.
 * The text and context arguments are never read here; they reach xxbpub.gpumiv unchanged after the
 * last stage.
 */
using System;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Starts the stage sequence. The seed it passes to CheckStage02 has already been reduced and
    /// possibly XORed, so reordering the stages changes every later result.
    /// </summary>
    internal static class CheckStage01
    {
        /// <summary>
        /// The out message is assigned on every path: by String.Format on an early return,
        /// otherwise by whichever later stage or xxbpub.gpumiv finishes the chain. Because seed is
        /// a value parameter, the caller's own variable is not changed by any stage.
        /// </summary>
        internal static bool Evaluate(ulong seed, string text, xxbprn context, out string message)
        {
            // Reduces seed modulo a table value before any test, so later comparisons work on a
            // value below that divisor; with a divisor of 7, a seed of 23 becomes 2. A zero
            // divisor throws DivideByZeroException. A negative int from the table becomes a very
            // large ulong through the long cast, which leaves small seeds unchanged.
            seed %= (ulong)(long)xxbqjf.qidouc(212);
            // Seeds at or above this bound skip all local work and go straight to the next stage,
            // carrying only the modulo reduction.
            if (seed < (ulong)(long)xxbqjf.qidouc(213))
            {
                // A second test on the seed's remainder decides whether the XOR applies. This
                // remainder is only compared; the seed itself is not reduced again here.
                if (seed % (ulong)(long)xxbqjf.qidouc(214) < (ulong)(long)xxbqjf.qidouc(35))
                {
                    // The XOR rewrites seed in place, so the formatted message and every following
                    // stage see the XORed value rather than the merely reduced one.
                    seed ^= (ulong)xxbqjf.qidouc(215);
                }
                // Formats a further remainder with a format string from xxbqje.qidotz and hashes
                // the text with string.GetHashCode. On .NET Core and later, string hashes are
                // randomized per process, so this value and the branch below can differ between
                // runs for the same seed.
                int hash = ((seed % (ulong)(long)xxbqjf.qidouc(216))).ToString(xxbqje.qidotz(35583)).GetHashCode();
                // Counting the characters of the array gives the string's length. An int prints as
                // 1 to 11 characters: a hash of -4821 gives five characters plus the suffix's
                // length. The stage returns early only if that total is below table entry 6.
                if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray((hash.ToString() + xxbqje.qidotz(35569)))) < xxbqjf.qidouc(6))
                {
                    // The message embeds the current seed, which is the XORed value whenever the
                    // inner test above passed.
                    message = String.Format(xxbqje.qidotz(35468), seed);
                    message.Substring(xxbqjf.qidouc(0), (message.Length - xxbqjf.qidouc(1)));
                    // The returned flag depends only on whether table entry 0 is nonzero, not on
                    // the seed, the hash or the message.
                    return (xxbqjf.qidouc(0) != 0);
                }
            }
            // With no early return, the reduced seed and the untouched text and context go to the
            // next stage, whose result and message are returned as they are.
            return CheckStage02.Evaluate(seed, text, context, out message);
        }
    }

    /// <summary>
    /// Its input seed is whatever CheckStage01 left: already reduced by that stage's divisor, and
    /// then reduced again by this one's.
    /// </summary>
    internal static class CheckStage02
    {
        internal static bool Evaluate(ulong seed, string text, xxbprn context, out string message)
        {
            seed %= (ulong)(long)xxbqjf.qidouc(217);
            if (seed < (ulong)(long)xxbqjf.qidouc(218))
            {
                // The inner bound here is table entry 6, the same entry every stage uses as its
                // length cutoff.
                if (seed % (ulong)(long)xxbqjf.qidouc(219) < (ulong)(long)xxbqjf.qidouc(6))
                {
                    seed ^= (ulong)xxbqjf.qidouc(220);
                }
                // The hash remainder uses table entry 21, a low index that CheckStage15 also uses
                // as its inner divisor.
                int hash = ((seed % (ulong)(long)xxbqjf.qidouc(21))).ToString(xxbqje.qidotz(35485)).GetHashCode();
                if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray((hash.ToString() + xxbqje.qidotz(35479)))) < xxbqjf.qidouc(6))
                {
                    message = String.Format(xxbqje.qidotz(35502), seed);
                    message.Substring(xxbqjf.qidouc(0), (message.Length - xxbqjf.qidouc(1)));
                    return (xxbqjf.qidouc(0) != 0);
                }
            }
            // Forwards to CheckStage03 the seed as it stands after this stage's reduction and any
            // XOR.
            return CheckStage03.Evaluate(seed, text, context, out message);
        }
    }

    /// <summary>
    /// Same steps as the stages before it; only the table indices and string entries it reads
    /// differ.
    /// </summary>
    internal static class CheckStage03
    {
        internal static bool Evaluate(ulong seed, string text, xxbprn context, out string message)
        {
            seed %= (ulong)(long)xxbqjf.qidouc(221);
            if (seed < (ulong)(long)xxbqjf.qidouc(222))
            {
                // The inner bound reads table entry 4, which CheckStage21 also uses as its inner
                // bound.
                if (seed % (ulong)(long)xxbqjf.qidouc(223) < (ulong)(long)xxbqjf.qidouc(4))
                {
                    seed ^= (ulong)xxbqjf.qidouc(224);
                }
                int hash = ((seed % (ulong)(long)xxbqjf.qidouc(225))).ToString(xxbqje.qidotz(35507)).GetHashCode();
                if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray((hash.ToString() + xxbqje.qidotz(35509)))) < xxbqjf.qidouc(6))
                {
                    // Each stage reads its own format string for the message, so the text produced
                    // on an early return identifies which stage ended the chain only through that
                    // entry.
                    message = String.Format(xxbqje.qidotz(35404), seed);
                    message.Substring(xxbqjf.qidouc(0), (message.Length - xxbqjf.qidouc(1)));
                    return (xxbqjf.qidouc(0) != 0);
                }
            }
            return CheckStage04.Evaluate(seed, text, context, out message);
        }
    }

    /// <summary>
    /// Its inner bound, table entry 33, is the same one CheckStage22 uses.
    /// </summary>
    internal static class CheckStage04
    {
        internal static bool Evaluate(ulong seed, string text, xxbprn context, out string message)
        {
            seed %= (ulong)(long)xxbqjf.qidouc(226);
            if (seed < (ulong)(long)xxbqjf.qidouc(227))
            {
                if (seed % (ulong)(long)xxbqjf.qidouc(228) < (ulong)(long)xxbqjf.qidouc(33))
                {
                    // The XOR mask is the only value this stage reads from entry 229; no other
                    // stage uses that entry.
                    seed ^= (ulong)xxbqjf.qidouc(229);
                }
                int hash = ((seed % (ulong)(long)xxbqjf.qidouc(230))).ToString(xxbqje.qidotz(35409)).GetHashCode();
                if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray((hash.ToString() + xxbqje.qidotz(35435)))) < xxbqjf.qidouc(6))
                {
                    message = String.Format(xxbqje.qidotz(35426), seed);
                    message.Substring(xxbqjf.qidouc(0), (message.Length - xxbqjf.qidouc(1)));
                    return (xxbqjf.qidouc(0) != 0);
                }
            }
            return CheckStage05.Evaluate(seed, text, context, out message);
        }
    }

    /// <summary>
    /// Reads mostly consecutive table entries, with one exception in the inner divisor.
    /// </summary>
    internal static class CheckStage05
    {
        internal static bool Evaluate(ulong seed, string text, xxbprn context, out string message)
        {
            seed %= (ulong)(long)xxbqjf.qidouc(231);
            if (seed < (ulong)(long)xxbqjf.qidouc(232))
            {
                // The inner divisor, entry 46, falls outside this stage's otherwise consecutive
                // run of indices from 231 to 234.
                if (seed % (ulong)(long)xxbqjf.qidouc(46) < (ulong)(long)xxbqjf.qidouc(34))
                {
                    seed ^= (ulong)xxbqjf.qidouc(233);
                }
                int hash = ((seed % (ulong)(long)xxbqjf.qidouc(234))).ToString(xxbqje.qidotz(35447)).GetHashCode();
                if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray((hash.ToString() + xxbqje.qidotz(35337)))) < xxbqjf.qidouc(6))
                {
                    message = String.Format(xxbqje.qidotz(35328), seed);
                    message.Substring(xxbqjf.qidouc(0), (message.Length - xxbqjf.qidouc(1)));
                    return (xxbqjf.qidouc(0) != 0);
                }
            }
            return CheckStage06.Evaluate(seed, text, context, out message);
        }
    }

    /// <summary>
    /// Like CheckStage05, this stage uses an inner divisor taken from outside its own run of table
    /// indices.
    /// </summary>
    internal static class CheckStage06
    {
        internal static bool Evaluate(ulong seed, string text, xxbprn context, out string message)
        {
            seed %= (ulong)(long)xxbqjf.qidouc(235);
            if (seed < (ulong)(long)xxbqjf.qidouc(236))
            {
                // Entry 106 serves as the inner divisor. Entry 6 acts as both the inner bound here
                // and the length cutoff below, so both tests compare against one value.
                if (seed % (ulong)(long)xxbqjf.qidouc(106) < (ulong)(long)xxbqjf.qidouc(6))
                {
                    seed ^= (ulong)xxbqjf.qidouc(237);
                }
                int hash = ((seed % (ulong)(long)xxbqjf.qidouc(238))).ToString(xxbqje.qidotz(35349)).GetHashCode();
                if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray((hash.ToString() + xxbqje.qidotz(35375)))) < xxbqjf.qidouc(6))
                {
                    message = String.Format(xxbqje.qidotz(35367), seed);
                    message.Substring(xxbqjf.qidouc(0), (message.Length - xxbqjf.qidouc(1)));
                    return (xxbqjf.qidouc(0) != 0);
                }
            }
            return CheckStage07.Evaluate(seed, text, context, out message);
        }
    }

    /// <summary>
    /// Shares the entry-6 inner bound with CheckStage02 and CheckStage06.
    /// </summary>
    internal static class CheckStage07
    {
        internal static bool Evaluate(ulong seed, string text, xxbprn context, out string message)
        {
            seed %= (ulong)(long)xxbqjf.qidouc(239);
            if (seed < (ulong)(long)xxbqjf.qidouc(240))
            {
                if (seed % (ulong)(long)xxbqjf.qidouc(241) < (ulong)(long)xxbqjf.qidouc(6))
                {
                    seed ^= (ulong)xxbqjf.qidouc(242);
                }
                // The hash remainder reads entry 111 instead of an index from this stage's own
                // run.
                int hash = ((seed % (ulong)(long)xxbqjf.qidouc(111))).ToString(xxbqje.qidotz(35787)).GetHashCode();
                if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray((hash.ToString() + xxbqje.qidotz(35789)))) < xxbqjf.qidouc(6))
                {
                    message = String.Format(xxbqje.qidotz(35780), seed);
                    message.Substring(xxbqjf.qidouc(0), (message.Length - xxbqjf.qidouc(1)));
                    return (xxbqjf.qidouc(0) != 0);
                }
            }
            return CheckStage08.Evaluate(seed, text, context, out message);
        }
    }

    /// <summary>
    /// This stage and CheckStage09, CheckStage19 and CheckStage23 all compare the inner remainder
    /// against table entry 27.
    /// </summary>
    internal static class CheckStage08
    {
        internal static bool Evaluate(ulong seed, string text, xxbprn context, out string message)
        {
            seed %= (ulong)(long)xxbqjf.qidouc(243);
            if (seed < (ulong)(long)xxbqjf.qidouc(244))
            {
                // A seed whose remainder reaches entry 27 keeps its reduced value unchanged into
                // the hash and into CheckStage09.
                if (seed % (ulong)(long)xxbqjf.qidouc(245) < (ulong)(long)xxbqjf.qidouc(27))
                {
                    seed ^= (ulong)xxbqjf.qidouc(246);
                }
                int hash = ((seed % (ulong)(long)xxbqjf.qidouc(247))).ToString(xxbqje.qidotz(35817)).GetHashCode();
                if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray((hash.ToString() + xxbqje.qidotz(35811)))) < xxbqjf.qidouc(6))
                {
                    message = String.Format(xxbqje.qidotz(35834), seed);
                    message.Substring(xxbqjf.qidouc(0), (message.Length - xxbqjf.qidouc(1)));
                    return (xxbqjf.qidouc(0) != 0);
                }
            }
            return CheckStage09.Evaluate(seed, text, context, out message);
        }
    }

    /// <summary>
    /// Its inner bound is entry 27, like CheckStage08's, but it has its own divisor, XOR mask and
    /// hash modulus.
    /// </summary>
    internal static class CheckStage09
    {
        internal static bool Evaluate(ulong seed, string text, xxbprn context, out string message)
        {
            seed %= (ulong)(long)xxbqjf.qidouc(248);
            if (seed < (ulong)(long)xxbqjf.qidouc(249))
            {
                if (seed % (ulong)(long)xxbqjf.qidouc(250) < (ulong)(long)xxbqjf.qidouc(27))
                {
                    seed ^= (ulong)xxbqjf.qidouc(251);
                }
                int hash = ((seed % (ulong)(long)xxbqjf.qidouc(252))).ToString(xxbqje.qidotz(35727)).GetHashCode();
                if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray((hash.ToString() + xxbqje.qidotz(35713)))) < xxbqjf.qidouc(6))
                {
                    message = String.Format(xxbqje.qidotz(35741), seed);
                    message.Substring(xxbqjf.qidouc(0), (message.Length - xxbqjf.qidouc(1)));
                    return (xxbqjf.qidouc(0) != 0);
                }
            }
            // Hands on to CheckStage10. Whatever the earlier XORs did is now folded into the seed,
            // since each reduction works on the value left before it.
            return CheckStage10.Evaluate(seed, text, context, out message);
        }
    }

    /// <summary>
    /// Uses entry 8 for its inner bound, the same entry CheckStage18 uses.
    /// </summary>
    internal static class CheckStage10
    {
        internal static bool Evaluate(ulong seed, string text, xxbprn context, out string message)
        {
            seed %= (ulong)(long)xxbqjf.qidouc(253);
            if (seed < (ulong)(long)xxbqjf.qidouc(254))
            {
                if (seed % (ulong)(long)xxbqjf.qidouc(255) < (ulong)(long)xxbqjf.qidouc(8))
                {
                    seed ^= (ulong)xxbqjf.qidouc(256);
                }
                int hash = ((seed % (ulong)(long)xxbqjf.qidouc(257))).ToString(xxbqje.qidotz(35746)).GetHashCode();
                if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray((hash.ToString() + xxbqje.qidotz(35748)))) < xxbqjf.qidouc(6))
                {
                    message = String.Format(xxbqje.qidotz(35772), seed);
                    message.Substring(xxbqjf.qidouc(0), (message.Length - xxbqjf.qidouc(1)));
                    return (xxbqjf.qidouc(0) != 0);
                }
            }
            return CheckStage11.Evaluate(seed, text, context, out message);
        }
    }

    /// <summary>
    /// The main threshold reads entry 40, out of sequence with entries 258 to 261 that this stage
    /// otherwise reads.
    /// </summary>
    internal static class CheckStage11
    {
        internal static bool Evaluate(ulong seed, string text, xxbprn context, out string message)
        {
            seed %= (ulong)(long)xxbqjf.qidouc(258);
            // Because the threshold entry differs from the pattern, which seeds reach the local
            // work here depends on an entry that no other stage uses for this comparison.
            if (seed < (ulong)(long)xxbqjf.qidouc(40))
            {
                // Entry 32 is the inner bound, a value no other stage compares against.
                if (seed % (ulong)(long)xxbqjf.qidouc(259) < (ulong)(long)xxbqjf.qidouc(32))
                {
                    seed ^= (ulong)xxbqjf.qidouc(260);
                }
                int hash = ((seed % (ulong)(long)xxbqjf.qidouc(261))).ToString(xxbqje.qidotz(35661)).GetHashCode();
                if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray((hash.ToString() + xxbqje.qidotz(35651)))) < xxbqjf.qidouc(6))
                {
                    message = String.Format(xxbqje.qidotz(35674), seed);
                    message.Substring(xxbqjf.qidouc(0), (message.Length - xxbqjf.qidouc(1)));
                    return (xxbqjf.qidouc(0) != 0);
                }
            }
            return CheckStage12.Evaluate(seed, text, context, out message);
        }
    }

    /// <summary>
    /// Shares its inner bound, entry 34, with CheckStage05.
    /// </summary>
    internal static class CheckStage12
    {
        internal static bool Evaluate(ulong seed, string text, xxbprn context, out string message)
        {
            seed %= (ulong)(long)xxbqjf.qidouc(262);
            if (seed < (ulong)(long)xxbqjf.qidouc(263))
            {
                if (seed % (ulong)(long)xxbqjf.qidouc(264) < (ulong)(long)xxbqjf.qidouc(34))
                {
                    seed ^= (ulong)xxbqjf.qidouc(265);
                }
                int hash = ((seed % (ulong)(long)xxbqjf.qidouc(266))).ToString(xxbqje.qidotz(35691)).GetHashCode();
                if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray((hash.ToString() + xxbqje.qidotz(35689)))) < xxbqjf.qidouc(6))
                {
                    message = String.Format(xxbqje.qidotz(35680), seed);
                    message.Substring(xxbqjf.qidouc(0), (message.Length - xxbqjf.qidouc(1)));
                    return (xxbqjf.qidouc(0) != 0);
                }
            }
            return CheckStage13.Evaluate(seed, text, context, out message);
        }
    }

    /// <summary>
    /// Its inner bound, entry 35, is also CheckStage01's inner bound and CheckStage17's hash
    /// modulus.
    /// </summary>
    internal static class CheckStage13
    {
        internal static bool Evaluate(ulong seed, string text, xxbprn context, out string message)
        {
            seed %= (ulong)(long)xxbqjf.qidouc(267);
            if (seed < (ulong)(long)xxbqjf.qidouc(268))
            {
                if (seed % (ulong)(long)xxbqjf.qidouc(269) < (ulong)(long)xxbqjf.qidouc(35))
                {
                    seed ^= (ulong)xxbqjf.qidouc(270);
                }
                int hash = ((seed % (ulong)(long)xxbqjf.qidouc(271))).ToString(xxbqje.qidotz(35697)).GetHashCode();
                if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray((hash.ToString() + xxbqje.qidotz(35703)))) < xxbqjf.qidouc(6))
                {
                    message = String.Format(xxbqje.qidotz(35599), seed);
                    message.Substring(xxbqjf.qidouc(0), (message.Length - xxbqjf.qidouc(1)));
                    return (xxbqjf.qidouc(0) != 0);
                }
            }
            return CheckStage14.Evaluate(seed, text, context, out message);
        }
    }

    /// <summary>
    /// First of the run from CheckStage14 to CheckStage17 whose inner bounds all read entry 13;
    /// CheckStage20 uses it too.
    /// </summary>
    internal static class CheckStage14
    {
        internal static bool Evaluate(ulong seed, string text, xxbprn context, out string message)
        {
            seed %= (ulong)(long)xxbqjf.qidouc(272);
            if (seed < (ulong)(long)xxbqjf.qidouc(273))
            {
                if (seed % (ulong)(long)xxbqjf.qidouc(274) < (ulong)(long)xxbqjf.qidouc(13))
                {
                    seed ^= (ulong)xxbqjf.qidouc(275);
                }
                int hash = ((seed % (ulong)(long)xxbqjf.qidouc(276))).ToString(xxbqje.qidotz(35612)).GetHashCode();
                if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray((hash.ToString() + xxbqje.qidotz(35602)))) < xxbqjf.qidouc(6))
                {
                    message = String.Format(xxbqje.qidotz(35605), seed);
                    message.Substring(xxbqjf.qidouc(0), (message.Length - xxbqjf.qidouc(1)));
                    return (xxbqjf.qidouc(0) != 0);
                }
            }
            return CheckStage15.Evaluate(seed, text, context, out message);
        }
    }

    /// <summary>
    /// Its inner divisor, entry 21, is the same entry CheckStage02 uses for its hash remainder.
    /// </summary>
    internal static class CheckStage15
    {
        internal static bool Evaluate(ulong seed, string text, xxbprn context, out string message)
        {
            seed %= (ulong)(long)xxbqjf.qidouc(277);
            if (seed < (ulong)(long)xxbqjf.qidouc(278))
            {
                // Only the inner divisor is out of sequence here; the threshold, mask and hash
                // modulus come from entries 277 to 280.
                if (seed % (ulong)(long)xxbqjf.qidouc(21) < (ulong)(long)xxbqjf.qidouc(13))
                {
                    seed ^= (ulong)xxbqjf.qidouc(279);
                }
                int hash = ((seed % (ulong)(long)xxbqjf.qidouc(280))).ToString(xxbqje.qidotz(35642)).GetHashCode();
                if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray((hash.ToString() + xxbqje.qidotz(35640)))) < xxbqjf.qidouc(6))
                {
                    message = String.Format(xxbqje.qidotz(35635), seed);
                    message.Substring(xxbqjf.qidouc(0), (message.Length - xxbqjf.qidouc(1)));
                    return (xxbqjf.qidouc(0) != 0);
                }
            }
            return CheckStage16.Evaluate(seed, text, context, out message);
        }
    }

    /// <summary>
    /// Reads its three strings from a higher block of xxbqje.qidotz entries than the stages before
    /// it. That changes only which format, suffix and message text are used.
    /// </summary>
    internal static class CheckStage16
    {
        internal static bool Evaluate(ulong seed, string text, xxbprn context, out string message)
        {
            seed %= (ulong)(long)xxbqjf.qidouc(281);
            if (seed < (ulong)(long)xxbqjf.qidouc(282))
            {
                if (seed % (ulong)(long)xxbqjf.qidouc(283) < (ulong)(long)xxbqjf.qidouc(13))
                {
                    seed ^= (ulong)xxbqjf.qidouc(284);
                }
                // The suffix length added in the test below comes from entry 46278, so the
                // early-return condition depends on that entry as well as on the hash.
                int hash = ((seed % (ulong)(long)xxbqjf.qidouc(285))).ToString(xxbqje.qidotz(46272)).GetHashCode();
                if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray((hash.ToString() + xxbqje.qidotz(46278)))) < xxbqjf.qidouc(6))
                {
                    message = String.Format(xxbqje.qidotz(46297), seed);
                    message.Substring(xxbqjf.qidouc(0), (message.Length - xxbqjf.qidouc(1)));
                    return (xxbqjf.qidouc(0) != 0);
                }
            }
            return CheckStage17.Evaluate(seed, text, context, out message);
        }
    }

    /// <summary>
    /// Reads entry 13 as its inner bound, like the three stages before it.
    /// </summary>
    internal static class CheckStage17
    {
        internal static bool Evaluate(ulong seed, string text, xxbprn context, out string message)
        {
            seed %= (ulong)(long)xxbqjf.qidouc(286);
            if (seed < (ulong)(long)xxbqjf.qidouc(287))
            {
                if (seed % (ulong)(long)xxbqjf.qidouc(288) < (ulong)(long)xxbqjf.qidouc(13))
                {
                    seed ^= (ulong)xxbqjf.qidouc(289);
                }
                // The hash remainder uses entry 35, a low index that also serves as an inner bound
                // in CheckStage01 and CheckStage13.
                int hash = ((seed % (ulong)(long)xxbqjf.qidouc(35))).ToString(xxbqje.qidotz(46318)).GetHashCode();
                if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray((hash.ToString() + xxbqje.qidotz(46316)))) < xxbqjf.qidouc(6))
                {
                    message = String.Format(xxbqje.qidotz(46311), seed);
                    message.Substring(xxbqjf.qidouc(0), (message.Length - xxbqjf.qidouc(1)));
                    return (xxbqjf.qidouc(0) != 0);
                }
            }
            return CheckStage18.Evaluate(seed, text, context, out message);
        }
    }

    /// <summary>
    /// Like CheckStage10, this stage compares the inner remainder against entry 8.
    /// </summary>
    internal static class CheckStage18
    {
        internal static bool Evaluate(ulong seed, string text, xxbprn context, out string message)
        {
            seed %= (ulong)(long)xxbqjf.qidouc(290);
            if (seed < (ulong)(long)xxbqjf.qidouc(291))
            {
                if (seed % (ulong)(long)xxbqjf.qidouc(292) < (ulong)(long)xxbqjf.qidouc(8))
                {
                    seed ^= (ulong)xxbqjf.qidouc(293);
                }
                int hash = ((seed % (ulong)(long)xxbqjf.qidouc(294))).ToString(xxbqje.qidotz(46324)).GetHashCode();
                if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray((hash.ToString() + xxbqje.qidotz(46218)))) < xxbqjf.qidouc(6))
                {
                    message = String.Format(xxbqje.qidotz(46221), seed);
                    message.Substring(xxbqjf.qidouc(0), (message.Length - xxbqjf.qidouc(1)));
                    return (xxbqjf.qidouc(0) != 0);
                }
            }
            return CheckStage19.Evaluate(seed, text, context, out message);
        }
    }

    /// <summary>
    /// Shares entry 27 as its inner bound with CheckStage08, CheckStage09 and CheckStage23.
    /// </summary>
    internal static class CheckStage19
    {
        internal static bool Evaluate(ulong seed, string text, xxbprn context, out string message)
        {
            seed %= (ulong)(long)xxbqjf.qidouc(295);
            if (seed < (ulong)(long)xxbqjf.qidouc(296))
            {
                if (seed % (ulong)(long)xxbqjf.qidouc(297) < (ulong)(long)xxbqjf.qidouc(27))
                {
                    seed ^= (ulong)xxbqjf.qidouc(298);
                }
                // The hash remainder reads entry 36, the next index after the one CheckStage17
                // uses for the same step.
                int hash = ((seed % (ulong)(long)xxbqjf.qidouc(36))).ToString(xxbqje.qidotz(46237)).GetHashCode();
                if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray((hash.ToString() + xxbqje.qidotz(46227)))) < xxbqjf.qidouc(6))
                {
                    message = String.Format(xxbqje.qidotz(46250), seed);
                    message.Substring(xxbqjf.qidouc(0), (message.Length - xxbqjf.qidouc(1)));
                    return (xxbqjf.qidouc(0) != 0);
                }
            }
            return CheckStage20.Evaluate(seed, text, context, out message);
        }
    }

    /// <summary>
    /// Last of the stages that use entry 13 as the inner bound.
    /// </summary>
    internal static class CheckStage20
    {
        internal static bool Evaluate(ulong seed, string text, xxbprn context, out string message)
        {
            seed %= (ulong)(long)xxbqjf.qidouc(299);
            if (seed < (ulong)(long)xxbqjf.qidouc(300))
            {
                if (seed % (ulong)(long)xxbqjf.qidouc(301) < (ulong)(long)xxbqjf.qidouc(13))
                {
                    seed ^= (ulong)xxbqjf.qidouc(302);
                }
                int hash = ((seed % (ulong)(long)xxbqjf.qidouc(303))).ToString(xxbqje.qidotz(46266)).GetHashCode();
                if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray((hash.ToString() + xxbqje.qidotz(46264)))) < xxbqjf.qidouc(6))
                {
                    message = String.Format(xxbqje.qidotz(46256), seed);
                    message.Substring(xxbqjf.qidouc(0), (message.Length - xxbqjf.qidouc(1)));
                    return (xxbqjf.qidouc(0) != 0);
                }
            }
            return CheckStage21.Evaluate(seed, text, context, out message);
        }
    }

    /// <summary>
    /// Uses entry 4 as its inner bound, matching CheckStage03.
    /// </summary>
    internal static class CheckStage21
    {
        internal static bool Evaluate(ulong seed, string text, xxbprn context, out string message)
        {
            seed %= (ulong)(long)xxbqjf.qidouc(304);
            if (seed < (ulong)(long)xxbqjf.qidouc(305))
            {
                if (seed % (ulong)(long)xxbqjf.qidouc(306) < (ulong)(long)xxbqjf.qidouc(4))
                {
                    // The mask, entry 307, is reused by CheckStage23. Both stages therefore flip
                    // the same bits, and their effects on the seed can combine.
                    seed ^= (ulong)xxbqjf.qidouc(307);
                }
                int hash = ((seed % (ulong)(long)xxbqjf.qidouc(308))).ToString(xxbqje.qidotz(46144)).GetHashCode();
                if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray((hash.ToString() + xxbqje.qidotz(46150)))) < xxbqjf.qidouc(6))
                {
                    message = String.Format(xxbqje.qidotz(46169), seed);
                    message.Substring(xxbqjf.qidouc(0), (message.Length - xxbqjf.qidouc(1)));
                    return (xxbqjf.qidouc(0) != 0);
                }
            }
            return CheckStage22.Evaluate(seed, text, context, out message);
        }
    }

    /// <summary>
    /// Its inner bound, entry 33, matches CheckStage04's.
    /// </summary>
    internal static class CheckStage22
    {
        internal static bool Evaluate(ulong seed, string text, xxbprn context, out string message)
        {
            seed %= (ulong)(long)xxbqjf.qidouc(309);
            if (seed < (ulong)(long)xxbqjf.qidouc(310))
            {
                if (seed % (ulong)(long)xxbqjf.qidouc(311) < (ulong)(long)xxbqjf.qidouc(33))
                {
                    seed ^= (ulong)xxbqjf.qidouc(312);
                }
                int hash = ((seed % (ulong)(long)xxbqjf.qidouc(313))).ToString(xxbqje.qidotz(46178)).GetHashCode();
                if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray((hash.ToString() + xxbqje.qidotz(46180)))) < xxbqjf.qidouc(6))
                {
                    message = String.Format(xxbqje.qidotz(46195), seed);
                    message.Substring(xxbqjf.qidouc(0), (message.Length - xxbqjf.qidouc(1)));
                    return (xxbqjf.qidouc(0) != 0);
                }
            }
            return CheckStage23.Evaluate(seed, text, context, out message);
        }
    }

    /// <summary>
    /// Final stage of the chain. Unlike the others, it passes control on to xxbpub.gpumiv instead
    /// of another stage.
    /// </summary>
    internal static class CheckStage23
    {
        internal static bool Evaluate(ulong seed, string text, xxbprn context, out string message)
        {
            seed %= (ulong)(long)xxbqjf.qidouc(314);
            if (seed < (ulong)(long)xxbqjf.qidouc(315))
            {
                if (seed % (ulong)(long)xxbqjf.qidouc(316) < (ulong)(long)xxbqjf.qidouc(27))
                {
                    // Applies the same entry-307 mask as CheckStage21. A seed XORed in both
                    // stages, with no change between them, would have those bits restored; the
                    // modulo steps in between normally prevent that.
                    seed ^= (ulong)xxbqjf.qidouc(307);
                }
                int hash = ((seed % (ulong)(long)xxbqjf.qidouc(317))).ToString(xxbqje.qidotz(46080)).GetHashCode();
                if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray((hash.ToString() + xxbqje.qidotz(46086)))) < xxbqjf.qidouc(6))
                {
                    message = String.Format(xxbqje.qidotz(46110), seed);
                    message.Substring(xxbqjf.qidouc(0), (message.Length - xxbqjf.qidouc(1)));
                    return (xxbqjf.qidouc(0) != 0);
                }
            }
            // Hands the fully processed seed, with the original text and context, to xxbpub.gpumiv
            // and returns its result and message directly. Any change to the stages above alters
            // the seed that reaches it.
            return xxbpub.gpumiv(seed, text, context, out message);
        }
    }
}
