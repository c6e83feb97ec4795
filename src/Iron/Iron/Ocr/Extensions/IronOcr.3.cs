/*
 * Runs a seed through a fixed chain of twenty-three static steps; each step either settles the
 * answer itself or passes the seed on to the next. Every step reduces the seed modulo a value from
 * pdckmw.xuucvq and tests it against a bound, possibly XORing it. It then formats the remainder,
 * hashes that text, and checks the length of the hash text plus a suffix. When both tests pass,
 * the step sets result from a pdckmv.xuucvn format string and returns a bool derived from
 * pdckmw.xuucvq(0). Otherwise control moves on, and after GuardStep23 ends in pdckay.shwrol, which
 * receives tag and state exactly as the caller passed them.
 */
using Iron.Ocr.Extensions;
using EvtaLiaware;
using EvtaLiaware.Logger;
using System;
using System.Linq;
namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// First link of the chain. It falls through to GuardStep02 with the seed it has already
    /// reduced, so GuardStep02 never sees the caller's raw seed.
    /// </summary>
    internal static class GuardStep01
    {
        internal static bool Evaluate(ulong seed, string tag, pdcjtq state, out string result)
        {
            // The seed is narrowed first, so every later test in this step works on the remainder.
            // If the lookup yields zero, the ulong modulo throws DivideByZeroException and no
            // later step runs. If it yields a negative number, the cast through long makes it a
            // huge unsigned value: -1 becomes 18446744073709551615, and the modulo then leaves
            // almost any seed unchanged.
            seed %= (ulong)(long)pdckmw.xuucvq(728);
            // When this bound test fails, the step skips both the XOR and the hash check. It
            // delegates at once, passing the seed as the modulo above left it.
            if (seed < (ulong)(long)pdckmw.xuucvq(729))
            {
                // The XOR below runs only when this second remainder test holds. Because seed is
                // reassigned, the XORed value is both what this step formats and what the next
                // step receives.
                if (seed % (ulong)(long)pdckmw.xuucvq(730) < (ulong)(long)pdckmw.xuucvq(87))
                {
                    seed ^= (ulong)pdckmw.xuucvq(731);
                }
                // The remainder is formatted as a ulong with a format string from pdckmv.xuucvn,
                // so an invalid format string raises FormatException here. The string's
                // GetHashCode then turns that text into the int used by the length check.
                int hash = (seed % (ulong)(long)pdckmw.xuucvq(732)).ToString(pdckmv.xuucvn(8044)).GetHashCode();
                // The decimal text of an int is 1 to 11 characters long: 0 gives "0", and
                // -2147483648 gives 11 characters. Whether this check passes therefore depends on
                // the hash's sign and digit count, plus the suffix length, measured against
                // pdckmw.xuucvq(7).
                if (string.Concat(hash.ToString(), pdckmv.xuucvn(7963)).ToArray().Count() < pdckmw.xuucvq(7))
                {
                    // result is assigned here only on the early-return path. On every other path
                    // the later step that finally answers fills it in.
                    result = string.Format(pdckmv.xuucvn(7964), seed);
                    result.Substring(pdckmw.xuucvq(0), result.Length - pdckmw.xuucvq(1));
                    // The returned bool is whether pdckmw.xuucvq(0) is nonzero. All twenty-three
                    // steps return this same expression on their early path, so the only per-step
                    // difference on that path is the text left in result.
                    return pdckmw.xuucvq(0) != 0;
                }
            }
            // Hands off the reduced and possibly XORed seed. Reordering the steps changes the
            // value each one sees, because every step applies its own modulus to what the previous
            // step produced.
            return GuardStep02.Evaluate(seed, tag, state, out result);
        }
    }
    /// <summary>
    /// Second link. It differs from the first only in its lookup indices, and it falls through to
    /// GuardStep03.
    /// </summary>
    internal static class GuardStep02
    {
        internal static bool Evaluate(ulong seed, string tag, pdcjtq state, out string result)
        {
            // A zero from this lookup throws DivideByZeroException here, just as in the first
            // step.
            seed %= (ulong)(long)pdckmw.xuucvq(733);
            if (seed < (ulong)(long)pdckmw.xuucvq(734))
            {
                if (seed % (ulong)(long)pdckmw.xuucvq(735) < (ulong)(long)pdckmw.xuucvq(10))
                {
                    // This XOR can push the seed above the bound checked on the line above. That
                    // does not matter within this step, but the next step reduces it again with
                    // its own modulus.
                    seed ^= (ulong)pdckmw.xuucvq(736);
                }
                int hash = (seed % (ulong)(long)pdckmw.xuucvq(737)).ToString(pdckmv.xuucvn(7985)).GetHashCode();
                if (string.Concat(hash.ToString(), pdckmv.xuucvn(7992)).ToArray().Count() < pdckmw.xuucvq(7))
                {
                    result = string.Format(pdckmv.xuucvn(7969), seed);
                    result.Substring(pdckmw.xuucvq(0), result.Length - pdckmw.xuucvq(1));
                    return pdckmw.xuucvq(0) != 0;
                }
            }
            // Continues with GuardStep03, still forwarding tag and state untouched.
            return GuardStep03.Evaluate(seed, tag, state, out result);
        }
    }
    /// <summary>
    /// Third link. Its hash modulus comes from index 129, the same index GuardStep07 uses for its
    /// inner remainder test.
    /// </summary>
    internal static class GuardStep03
    {
        internal static bool Evaluate(ulong seed, string tag, pdcjtq state, out string result)
        {
            seed %= (ulong)(long)pdckmw.xuucvq(738);
            if (seed < (ulong)(long)pdckmw.xuucvq(739))
            {
                // The inner test compares against pdckmw.xuucvq(4), an index that GuardStep09 and
                // GuardStep22 also use for this comparison.
                if (seed % (ulong)(long)pdckmw.xuucvq(740) < (ulong)(long)pdckmw.xuucvq(4))
                {
                    seed ^= (ulong)pdckmw.xuucvq(741);
                }
                int hash = (seed % (ulong)(long)pdckmw.xuucvq(129)).ToString(pdckmv.xuucvn(7383)).GetHashCode();
                if (string.Concat(hash.ToString(), pdckmv.xuucvn(7388)).ToArray().Count() < pdckmw.xuucvq(7))
                {
                    result = string.Format(pdckmv.xuucvn(7365), seed);
                    result.Substring(pdckmw.xuucvq(0), result.Length - pdckmw.xuucvq(1));
                    return pdckmw.xuucvq(0) != 0;
                }
            }
            // Falls through to GuardStep04.
            return GuardStep04.Evaluate(seed, tag, state, out result);
        }
    }
    /// <summary>
    /// Fourth link, with the same shape as the others. It falls through to GuardStep05.
    /// </summary>
    internal static class GuardStep04
    {
        internal static bool Evaluate(ulong seed, string tag, pdcjtq state, out string result)
        {
            seed %= (ulong)(long)pdckmw.xuucvq(742);
            if (seed < (ulong)(long)pdckmw.xuucvq(743))
            {
                if (seed % (ulong)(long)pdckmw.xuucvq(744) < (ulong)(long)pdckmw.xuucvq(9))
                {
                    seed ^= (ulong)pdckmw.xuucvq(745);
                }
                // The format string and suffix are fetched freshly by index on each call. Nothing
                // is cached between steps, so each evaluation repeats these lookups.
                int hash = (seed % (ulong)(long)pdckmw.xuucvq(746)).ToString(pdckmv.xuucvn(7394)).GetHashCode();
                if (string.Concat(hash.ToString(), pdckmv.xuucvn(7400)).ToArray().Count() < pdckmw.xuucvq(7))
                {
                    result = string.Format(pdckmv.xuucvn(7313), seed);
                    result.Substring(pdckmw.xuucvq(0), result.Length - pdckmw.xuucvq(1));
                    return pdckmw.xuucvq(0) != 0;
                }
            }
            // Continues with GuardStep05.
            return GuardStep05.Evaluate(seed, tag, state, out result);
        }
    }
    /// <summary>
    /// Fifth link. Its XOR operand comes from index 666, outside the run of consecutive indices its
    /// neighbours draw on.
    /// </summary>
    internal static class GuardStep05
    {
        internal static bool Evaluate(ulong seed, string tag, pdcjtq state, out string result)
        {
            seed %= (ulong)(long)pdckmw.xuucvq(747);
            if (seed < (ulong)(long)pdckmw.xuucvq(748))
            {
                if (seed % (ulong)(long)pdckmw.xuucvq(749) < (ulong)(long)pdckmw.xuucvq(10))
                {
                    // Reassigns seed through XOR, as the other steps do. The result still goes
                    // through this step's hash remainder before the length check.
                    seed ^= (ulong)pdckmw.xuucvq(666);
                }
                int hash = (seed % (ulong)(long)pdckmw.xuucvq(750)).ToString(pdckmv.xuucvn(7303)).GetHashCode();
                if (string.Concat(hash.ToString(), pdckmv.xuucvn(7308)).ToArray().Count() < pdckmw.xuucvq(7))
                {
                    result = string.Format(pdckmv.xuucvn(7349), seed);
                    result.Substring(pdckmw.xuucvq(0), result.Length - pdckmw.xuucvq(1));
                    return pdckmw.xuucvq(0) != 0;
                }
            }
            // Falls through to GuardStep06.
            return GuardStep06.Evaluate(seed, tag, state, out result);
        }
    }
    /// <summary>
    /// Sixth link. Its inner test compares against pdckmw.xuucvq(28), the same comparison index
    /// GuardStep14 uses.
    /// </summary>
    internal static class GuardStep06
    {
        internal static bool Evaluate(ulong seed, string tag, pdcjtq state, out string result)
        {
            seed %= (ulong)(long)pdckmw.xuucvq(751);
            if (seed < (ulong)(long)pdckmw.xuucvq(752))
            {
                if (seed % (ulong)(long)pdckmw.xuucvq(753) < (ulong)(long)pdckmw.xuucvq(28))
                {
                    seed ^= (ulong)pdckmw.xuucvq(754);
                }
                int hash = (seed % (ulong)(long)pdckmw.xuucvq(755)).ToString(pdckmv.xuucvn(7251)).GetHashCode();
                // The same length rule applies as in every step: the hash text plus this step's
                // suffix must be shorter than pdckmw.xuucvq(7) characters to end the chain here.
                if (string.Concat(hash.ToString(), pdckmv.xuucvn(7258)).ToArray().Count() < pdckmw.xuucvq(7))
                {
                    result = string.Format(pdckmv.xuucvn(7235), seed);
                    result.Substring(pdckmw.xuucvq(0), result.Length - pdckmw.xuucvq(1));
                    return pdckmw.xuucvq(0) != 0;
                }
            }
            // Continues with GuardStep07.
            return GuardStep07.Evaluate(seed, tag, state, out result);
        }
    }
    /// <summary>
    /// Seventh link. Its inner test divides by pdckmw.xuucvq(129) and compares with
    /// pdckmw.xuucvq(7), the index also used as every step's length limit.
    /// </summary>
    internal static class GuardStep07
    {
        internal static bool Evaluate(ulong seed, string tag, pdcjtq state, out string result)
        {
            seed %= (ulong)(long)pdckmw.xuucvq(756);
            if (seed < (ulong)(long)pdckmw.xuucvq(757))
            {
                if (seed % (ulong)(long)pdckmw.xuucvq(129) < (ulong)(long)pdckmw.xuucvq(7))
                {
                    seed ^= (ulong)pdckmw.xuucvq(758);
                }
                // The hash is taken over the remainder modulo pdckmw.xuucvq(552), not over the
                // full seed. Seeds that agree modulo that value therefore give the same hash in
                // this step.
                int hash = (seed % (ulong)(long)pdckmw.xuucvq(552)).ToString(pdckmv.xuucvn(7280)).GetHashCode();
                if (string.Concat(hash.ToString(), pdckmv.xuucvn(7293)).ToArray().Count() < pdckmw.xuucvq(7))
                {
                    result = string.Format(pdckmv.xuucvn(7276), seed);
                    result.Substring(pdckmw.xuucvq(0), result.Length - pdckmw.xuucvq(1));
                    return pdckmw.xuucvq(0) != 0;
                }
            }
            // Falls through to GuardStep08.
            return GuardStep08.Evaluate(seed, tag, state, out result);
        }
    }
    /// <summary>
    /// Eighth link. It falls through to GuardStep09 unless both of its tests pass.
    /// </summary>
    internal static class GuardStep08
    {
        internal static bool Evaluate(ulong seed, string tag, pdcjtq state, out string result)
        {
            seed %= (ulong)(long)pdckmw.xuucvq(759);
            if (seed < (ulong)(long)pdckmw.xuucvq(760))
            {
                if (seed % (ulong)(long)pdckmw.xuucvq(761) < (ulong)(long)pdckmw.xuucvq(10))
                {
                    seed ^= (ulong)pdckmw.xuucvq(762);
                }
                int hash = (seed % (ulong)(long)pdckmw.xuucvq(763)).ToString(pdckmv.xuucvn(7178)).GetHashCode();
                if (string.Concat(hash.ToString(), pdckmv.xuucvn(7216)).ToArray().Count() < pdckmw.xuucvq(7))
                {
                    // The format receives the seed, not the hash remainder, so the text placed in
                    // result reflects the possibly XORed seed.
                    result = string.Format(pdckmv.xuucvn(7225), seed);
                    result.Substring(pdckmw.xuucvq(0), result.Length - pdckmw.xuucvq(1));
                    return pdckmw.xuucvq(0) != 0;
                }
            }
            return GuardStep09.Evaluate(seed, tag, state, out result);
        }
    }
    /// <summary>
    /// Ninth link. Its inner remainder uses index 108 and compares with pdckmw.xuucvq(4).
    /// </summary>
    internal static class GuardStep09
    {
        internal static bool Evaluate(ulong seed, string tag, pdcjtq state, out string result)
        {
            seed %= (ulong)(long)pdckmw.xuucvq(764);
            if (seed < (ulong)(long)pdckmw.xuucvq(765))
            {
                if (seed % (ulong)(long)pdckmw.xuucvq(108) < (ulong)(long)pdckmw.xuucvq(4))
                {
                    seed ^= (ulong)pdckmw.xuucvq(766);
                }
                int hash = (seed % (ulong)(long)pdckmw.xuucvq(767)).ToString(pdckmv.xuucvn(7214)).GetHashCode();
                if (string.Concat(hash.ToString(), pdckmv.xuucvn(7643)).ToArray().Count() < pdckmw.xuucvq(7))
                {
                    result = string.Format(pdckmv.xuucvn(7644), seed);
                    result.Substring(pdckmw.xuucvq(0), result.Length - pdckmw.xuucvq(1));
                    return pdckmw.xuucvq(0) != 0;
                }
            }
            // Continues with GuardStep10.
            return GuardStep10.Evaluate(seed, tag, state, out result);
        }
    }
    /// <summary>
    /// Tenth link. Like GuardStep01, GuardStep12, GuardStep15 and GuardStep21, it compares its
    /// inner remainder with pdckmw.xuucvq(87).
    /// </summary>
    internal static class GuardStep10
    {
        internal static bool Evaluate(ulong seed, string tag, pdcjtq state, out string result)
        {
            seed %= (ulong)(long)pdckmw.xuucvq(768);
            if (seed < (ulong)(long)pdckmw.xuucvq(769))
            {
                if (seed % (ulong)(long)pdckmw.xuucvq(770) < (ulong)(long)pdckmw.xuucvq(87))
                {
                    seed ^= (ulong)pdckmw.xuucvq(771);
                }
                int hash = (seed % (ulong)(long)pdckmw.xuucvq(772)).ToString(pdckmv.xuucvn(7674)).GetHashCode();
                if (string.Concat(hash.ToString(), pdckmv.xuucvn(7649)).ToArray().Count() < pdckmw.xuucvq(7))
                {
                    result = string.Format(pdckmv.xuucvn(7658), seed);
                    result.Substring(pdckmw.xuucvq(0), result.Length - pdckmw.xuucvq(1));
                    return pdckmw.xuucvq(0) != 0;
                }
            }
            // Falls through to GuardStep11.
            return GuardStep11.Evaluate(seed, tag, state, out result);
        }
    }
    /// <summary>
    /// Eleventh link. Its inner test is the remainder modulo pdckmw.xuucvq(54) compared with
    /// pdckmw.xuucvq(37).
    /// </summary>
    internal static class GuardStep11
    {
        internal static bool Evaluate(ulong seed, string tag, pdcjtq state, out string result)
        {
            seed %= (ulong)(long)pdckmw.xuucvq(773);
            if (seed < (ulong)(long)pdckmw.xuucvq(774))
            {
                if (seed % (ulong)(long)pdckmw.xuucvq(54) < (ulong)(long)pdckmw.xuucvq(37))
                {
                    seed ^= (ulong)pdckmw.xuucvq(775);
                }
                int hash = (seed % (ulong)(long)pdckmw.xuucvq(707)).ToString(pdckmv.xuucvn(7576)).GetHashCode();
                if (string.Concat(hash.ToString(), pdckmv.xuucvn(7558)).ToArray().Count() < pdckmw.xuucvq(7))
                {
                    result = string.Format(pdckmv.xuucvn(7567), seed);
                    result.Substring(pdckmw.xuucvq(0), result.Length - pdckmw.xuucvq(1));
                    return pdckmw.xuucvq(0) != 0;
                }
            }
            // Continues with GuardStep12.
            return GuardStep12.Evaluate(seed, tag, state, out result);
        }
    }
    /// <summary>
    /// Twelfth link. Its XOR operand, pdckmw.xuucvq(779), is the same value GuardStep13 uses as its
    /// bound.
    /// </summary>
    internal static class GuardStep12
    {
        internal static bool Evaluate(ulong seed, string tag, pdcjtq state, out string result)
        {
            seed %= (ulong)(long)pdckmw.xuucvq(776);
            if (seed < (ulong)(long)pdckmw.xuucvq(777))
            {
                if (seed % (ulong)(long)pdckmw.xuucvq(778) < (ulong)(long)pdckmw.xuucvq(87))
                {
                    seed ^= (ulong)pdckmw.xuucvq(779);
                }
                int hash = (seed % (ulong)(long)pdckmw.xuucvq(780)).ToString(pdckmv.xuucvn(7612)).GetHashCode();
                if (string.Concat(hash.ToString(), pdckmv.xuucvn(7595)).ToArray().Count() < pdckmw.xuucvq(7))
                {
                    result = string.Format(pdckmv.xuucvn(7596), seed);
                    result.Substring(pdckmw.xuucvq(0), result.Length - pdckmw.xuucvq(1));
                    return pdckmw.xuucvq(0) != 0;
                }
            }
            // Falls through to GuardStep13.
            return GuardStep13.Evaluate(seed, tag, state, out result);
        }
    }
    /// <summary>
    /// Thirteenth link. Its bound test reads index 779, the index GuardStep12 XORs with, rather
    /// than an index of its own.
    /// </summary>
    internal static class GuardStep13
    {
        internal static bool Evaluate(ulong seed, string tag, pdcjtq state, out string result)
        {
            seed %= (ulong)(long)pdckmw.xuucvq(781);
            // Because this bound and GuardStep12's XOR operand come from one lookup, changing
            // either index in one step shifts the behaviour of both.
            if (seed < (ulong)(long)pdckmw.xuucvq(779))
            {
                if (seed % (ulong)(long)pdckmw.xuucvq(782) < (ulong)(long)pdckmw.xuucvq(10))
                {
                    seed ^= (ulong)pdckmw.xuucvq(783);
                }
                int hash = (seed % (ulong)(long)pdckmw.xuucvq(784)).ToString(pdckmv.xuucvn(7489)).GetHashCode();
                if (string.Concat(hash.ToString(), pdckmv.xuucvn(7502)).ToArray().Count() < pdckmw.xuucvq(7))
                {
                    result = string.Format(pdckmv.xuucvn(7536), seed);
                    result.Substring(pdckmw.xuucvq(0), result.Length - pdckmw.xuucvq(1));
                    return pdckmw.xuucvq(0) != 0;
                }
            }
            // Continues with GuardStep14.
            return GuardStep14.Evaluate(seed, tag, state, out result);
        }
    }
    /// <summary>
    /// Fourteenth link. It falls through to GuardStep15.
    /// </summary>
    internal static class GuardStep14
    {
        internal static bool Evaluate(ulong seed, string tag, pdcjtq state, out string result)
        {
            seed %= (ulong)(long)pdckmw.xuucvq(785);
            if (seed < (ulong)(long)pdckmw.xuucvq(786))
            {
                if (seed % (ulong)(long)pdckmw.xuucvq(787) < (ulong)(long)pdckmw.xuucvq(28))
                {
                    seed ^= (ulong)pdckmw.xuucvq(788);
                }
                int hash = (seed % (ulong)(long)pdckmw.xuucvq(789)).ToString(pdckmv.xuucvn(7534)).GetHashCode();
                if (string.Concat(hash.ToString(), pdckmv.xuucvn(7428)).ToArray().Count() < pdckmw.xuucvq(7))
                {
                    result = string.Format(pdckmv.xuucvn(7437), seed);
                    result.Substring(pdckmw.xuucvq(0), result.Length - pdckmw.xuucvq(1));
                    return pdckmw.xuucvq(0) != 0;
                }
            }
            // Passes the seed on after this step's modulus and any XOR.
            return GuardStep15.Evaluate(seed, tag, state, out result);
        }
    }
    /// <summary>
    /// Fifteenth link. Its inner remainder uses index 126, and its hash modulus uses index 687.
    /// </summary>
    internal static class GuardStep15
    {
        internal static bool Evaluate(ulong seed, string tag, pdcjtq state, out string result)
        {
            seed %= (ulong)(long)pdckmw.xuucvq(790);
            if (seed < (ulong)(long)pdckmw.xuucvq(791))
            {
                if (seed % (ulong)(long)pdckmw.xuucvq(126) < (ulong)(long)pdckmw.xuucvq(87))
                {
                    seed ^= (ulong)pdckmw.xuucvq(792);
                }
                int hash = (seed % (ulong)(long)pdckmw.xuucvq(687)).ToString(pdckmv.xuucvn(7458)).GetHashCode();
                if (string.Concat(hash.ToString(), pdckmv.xuucvn(6872)).ToArray().Count() < pdckmw.xuucvq(7))
                {
                    result = string.Format(pdckmv.xuucvn(6849), seed);
                    result.Substring(pdckmw.xuucvq(0), result.Length - pdckmw.xuucvq(1));
                    return pdckmw.xuucvq(0) != 0;
                }
            }
            // Falls through to GuardStep16.
            return GuardStep16.Evaluate(seed, tag, state, out result);
        }
    }
    /// <summary>
    /// Sixteenth link. Its inner comparison value comes from pdckmw.xuucvq(131).
    /// </summary>
    internal static class GuardStep16
    {
        internal static bool Evaluate(ulong seed, string tag, pdcjtq state, out string result)
        {
            seed %= (ulong)(long)pdckmw.xuucvq(793);
            if (seed < (ulong)(long)pdckmw.xuucvq(794))
            {
                if (seed % (ulong)(long)pdckmw.xuucvq(795) < (ulong)(long)pdckmw.xuucvq(131))
                {
                    seed ^= (ulong)pdckmw.xuucvq(796);
                }
                int hash = (seed % (ulong)(long)pdckmw.xuucvq(797)).ToString(pdckmv.xuucvn(6903)).GetHashCode();
                if (string.Concat(hash.ToString(), pdckmv.xuucvn(6803)).ToArray().Count() < pdckmw.xuucvq(7))
                {
                    result = string.Format(pdckmv.xuucvn(6804), seed);
                    result.Substring(pdckmw.xuucvq(0), result.Length - pdckmw.xuucvq(1));
                    return pdckmw.xuucvq(0) != 0;
                }
            }
            // Continues with GuardStep17.
            return GuardStep17.Evaluate(seed, tag, state, out result);
        }
    }
    /// <summary>
    /// Seventeenth link. Its XOR operand is read from index 549.
    /// </summary>
    internal static class GuardStep17
    {
        internal static bool Evaluate(ulong seed, string tag, pdcjtq state, out string result)
        {
            seed %= (ulong)(long)pdckmw.xuucvq(798);
            if (seed < (ulong)(long)pdckmw.xuucvq(799))
            {
                if (seed % (ulong)(long)pdckmw.xuucvq(800) < (ulong)(long)pdckmw.xuucvq(10))
                {
                    seed ^= (ulong)pdckmw.xuucvq(549);
                }
                int hash = (seed % (ulong)(long)pdckmw.xuucvq(801)).ToString(pdckmv.xuucvn(6845)).GetHashCode();
                if (string.Concat(hash.ToString(), pdckmv.xuucvn(6817)).ToArray().Count() < pdckmw.xuucvq(7))
                {
                    result = string.Format(pdckmv.xuucvn(6826), seed);
                    result.Substring(pdckmw.xuucvq(0), result.Length - pdckmw.xuucvq(1));
                    return pdckmw.xuucvq(0) != 0;
                }
            }
            // Falls through to GuardStep18.
            return GuardStep18.Evaluate(seed, tag, state, out result);
        }
    }
    /// <summary>
    /// Eighteenth link. Its inner remainder is compared with pdckmw.xuucvq(11).
    /// </summary>
    internal static class GuardStep18
    {
        internal static bool Evaluate(ulong seed, string tag, pdcjtq state, out string result)
        {
            seed %= (ulong)(long)pdckmw.xuucvq(802);
            if (seed < (ulong)(long)pdckmw.xuucvq(803))
            {
                if (seed % (ulong)(long)pdckmw.xuucvq(804) < (ulong)(long)pdckmw.xuucvq(11))
                {
                    seed ^= (ulong)pdckmw.xuucvq(805);
                }
                int hash = (seed % (ulong)(long)pdckmw.xuucvq(806)).ToString(pdckmv.xuucvn(7528)).GetHashCode();
                if (string.Concat(hash.ToString(), pdckmv.xuucvn(7532)).ToArray().Count() < pdckmw.xuucvq(7))
                {
                    result = string.Format(pdckmv.xuucvn(7445), seed);
                    result.Substring(pdckmw.xuucvq(0), result.Length - pdckmw.xuucvq(1));
                    return pdckmw.xuucvq(0) != 0;
                }
            }
            // Continues with GuardStep19.
            return GuardStep19.Evaluate(seed, tag, state, out result);
        }
    }
    /// <summary>
    /// Nineteenth link. Its inner comparison uses pdckmw.xuucvq(22), and its hash modulus uses
    /// index 559.
    /// </summary>
    internal static class GuardStep19
    {
        internal static bool Evaluate(ulong seed, string tag, pdcjtq state, out string result)
        {
            seed %= (ulong)(long)pdckmw.xuucvq(807);
            if (seed < (ulong)(long)pdckmw.xuucvq(808))
            {
                if (seed % (ulong)(long)pdckmw.xuucvq(809) < (ulong)(long)pdckmw.xuucvq(22))
                {
                    seed ^= (ulong)pdckmw.xuucvq(810);
                }
                int hash = (seed % (ulong)(long)pdckmw.xuucvq(559)).ToString(pdckmv.xuucvn(7484)).GetHashCode();
                if (string.Concat(hash.ToString(), pdckmv.xuucvn(7456)).ToArray().Count() < pdckmw.xuucvq(7))
                {
                    result = string.Format(pdckmv.xuucvn(7465), seed);
                    result.Substring(pdckmw.xuucvq(0), result.Length - pdckmw.xuucvq(1));
                    return pdckmw.xuucvq(0) != 0;
                }
            }
            // Falls through to GuardStep20.
            return GuardStep20.Evaluate(seed, tag, state, out result);
        }
    }
    /// <summary>
    /// Twentieth link. Its inner remainder uses index 569, and its hash modulus uses index 582.
    /// </summary>
    internal static class GuardStep20
    {
        internal static bool Evaluate(ulong seed, string tag, pdcjtq state, out string result)
        {
            seed %= (ulong)(long)pdckmw.xuucvq(811);
            if (seed < (ulong)(long)pdckmw.xuucvq(812))
            {
                if (seed % (ulong)(long)pdckmw.xuucvq(569) < (ulong)(long)pdckmw.xuucvq(10))
                {
                    seed ^= (ulong)pdckmw.xuucvq(813);
                }
                int hash = (seed % (ulong)(long)pdckmw.xuucvq(582)).ToString(pdckmv.xuucvn(6897)).GetHashCode();
                if (string.Concat(hash.ToString(), pdckmv.xuucvn(6901)).ToArray().Count() < pdckmw.xuucvq(7))
                {
                    result = string.Format(pdckmv.xuucvn(6910), seed);
                    result.Substring(pdckmw.xuucvq(0), result.Length - pdckmw.xuucvq(1));
                    return pdckmw.xuucvq(0) != 0;
                }
            }
            // Continues with GuardStep21.
            return GuardStep21.Evaluate(seed, tag, state, out result);
        }
    }
    /// <summary>
    /// Twenty-first link. It falls through to GuardStep22.
    /// </summary>
    internal static class GuardStep21
    {
        internal static bool Evaluate(ulong seed, string tag, pdcjtq state, out string result)
        {
            seed %= (ulong)(long)pdckmw.xuucvq(814);
            if (seed < (ulong)(long)pdckmw.xuucvq(815))
            {
                if (seed % (ulong)(long)pdckmw.xuucvq(816) < (ulong)(long)pdckmw.xuucvq(87))
                {
                    seed ^= (ulong)pdckmw.xuucvq(817);
                }
                int hash = (seed % (ulong)(long)pdckmw.xuucvq(818)).ToString(pdckmv.xuucvn(6893)).GetHashCode();
                if (string.Concat(hash.ToString(), pdckmv.xuucvn(6788)).ToArray().Count() < pdckmw.xuucvq(7))
                {
                    result = string.Format(pdckmv.xuucvn(6797), seed);
                    result.Substring(pdckmw.xuucvq(0), result.Length - pdckmw.xuucvq(1));
                    return pdckmw.xuucvq(0) != 0;
                }
            }
            // Passes the seed on unchanged apart from this step's own reduction and any XOR.
            return GuardStep22.Evaluate(seed, tag, state, out result);
        }
    }
    /// <summary>
    /// Twenty-second link. It falls through to GuardStep23.
    /// </summary>
    internal static class GuardStep22
    {
        internal static bool Evaluate(ulong seed, string tag, pdcjtq state, out string result)
        {
            seed %= (ulong)(long)pdckmw.xuucvq(819);
            if (seed < (ulong)(long)pdckmw.xuucvq(820))
            {
                if (seed % (ulong)(long)pdckmw.xuucvq(821) < (ulong)(long)pdckmw.xuucvq(4))
                {
                    seed ^= (ulong)pdckmw.xuucvq(822);
                }
                int hash = (seed % (ulong)(long)pdckmw.xuucvq(823)).ToString(pdckmv.xuucvn(6819)).GetHashCode();
                if (string.Concat(hash.ToString(), pdckmv.xuucvn(6747)).ToArray().Count() < pdckmw.xuucvq(7))
                {
                    result = string.Format(pdckmv.xuucvn(6748), seed);
                    result.Substring(pdckmw.xuucvq(0), result.Length - pdckmw.xuucvq(1));
                    return pdckmw.xuucvq(0) != 0;
                }
            }
            // Continues with the last step of the chain.
            return GuardStep23.Evaluate(seed, tag, state, out result);
        }
    }
    /// <summary>
    /// Last step shown in the chain. Instead of another GuardStep, it falls through to
    /// pdckay.shwrol.
    /// </summary>
    internal static class GuardStep23
    {
        internal static bool Evaluate(ulong seed, string tag, pdcjtq state, out string result)
        {
            seed %= (ulong)(long)pdckmw.xuucvq(824);
            if (seed < (ulong)(long)pdckmw.xuucvq(825))
            {
                // Its inner remainder is compared with pdckmw.xuucvq(7), the same index that caps
                // the hash-text length on the check below.
                if (seed % (ulong)(long)pdckmw.xuucvq(826) < (ulong)(long)pdckmw.xuucvq(7))
                {
                    seed ^= (ulong)pdckmw.xuucvq(827);
                }
                int hash = (seed % (ulong)(long)pdckmw.xuucvq(828)).ToString(pdckmv.xuucvn(6769)).GetHashCode();
                if (string.Concat(hash.ToString(), pdckmv.xuucvn(6762)).ToArray().Count() < pdckmw.xuucvq(7))
                {
                    result = string.Format(pdckmv.xuucvn(6657), seed);
                    result.Substring(pdckmw.xuucvq(0), result.Length - pdckmw.xuucvq(1));
                    return pdckmw.xuucvq(0) != 0;
                }
            }
            // When no step has returned early, pdckay.shwrol receives the seed as reduced by all
            // twenty-three steps, along with the untouched tag and state. Its bool and its out
            // result become the answer of the whole chain.
            return pdckay.shwrol(seed, tag, state, out result);
        }
    }
}
