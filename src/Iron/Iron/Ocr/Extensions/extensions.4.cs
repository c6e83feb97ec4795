/*
 * Two chains of static stages pass a ulong seed from one stage to the next. Each stage reduces the
 * seed with a modulo and may XOR it. It can then stop early after a hash-length test; otherwise it
 * forwards the seed. The Validate chain runs LicenseGateStage01 through LicenseGateStage19 and
 * ends in wflsyq.jvvtww, carrying the key, the kind and an out message the whole way. The notice
 * chain starts at LicenseNoticeEntry.Start, runs LicenseNoticeStage01 through LicenseNoticeStage05
 * and ends in wflswe.aphwmh. Every constant comes from the wfltgw.tjvwbe and wfltgv.tjvwbb
 * lookups, so a stage's branches depend on what those tables return.
 */
using System;
using System.Linq;
using IronOcr;
namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// First gate stage; callers enter the Validate chain here with a seed, the key and the kind,
    /// and the same three values are handed on unchanged except for the seed.
    /// </summary>
    internal static class LicenseGateStage01
    {
        /// <summary>
        /// Either sets message and returns early, or returns whatever the next stage returns, so on
        /// every path the out parameter is assigned before control leaves.
        /// </summary>
        internal static bool Validate(ulong seed, string key, wflson kind, out string message)
        {
            // The lookup is cast through long to ulong, so a negative lookup becomes a very large
            // divisor and a zero lookup makes this modulo throw DivideByZeroException; the reduced
            // seed is what later stages receive.
            seed %= (ulong)(long)wfltgw.tjvwbe(749);
            // Only a reduced seed below this second bound can take the early exit; any other seed
            // skips straight to the next stage unchanged.
            if (seed < (ulong)(long)wfltgw.tjvwbe(750))
            {
                // A second modulo picks a sub-range of seeds to be XORed, for example remainder 2
                // against a bound of 4 would be XORed while remainder 5 would not.
                if (seed % (ulong)(long)wfltgw.tjvwbe(85) < (ulong)(long)wfltgw.tjvwbe(4))
                {
                    // The XOR changes the seed that is both hashed below and passed to the next
                    // stage, so it alters all later stages as well.
                    seed ^= (ulong)wfltgw.tjvwbe(751);
                }
                // The remainder is formatted with a looked-up format string and hashed;
                // string.GetHashCode can differ between processes on runtimes with randomized
                // string hashing, so this value need not be stable across runs.
                int hash = (seed % (ulong)(long)wfltgw.tjvwbe(752)).ToString(wfltgv.tjvwbb(51717)).GetHashCode();
                // An int prints as 1 to 11 characters (for example 12345 gives 5 and -2147483648
                // gives 11), so the count is that length plus the looked-up suffix length,
                // compared with a looked-up limit.
                if (string.Concat(hash.ToString(), wfltgv.tjvwbb(51723)).ToArray().Count() < wfltgw.tjvwbe(6))
                {
                    // The seed is placed into a looked-up format string to build the message
                    // returned on this early path.
                    message = string.Format(wfltgv.tjvwbb(51952), seed);
                    message.Substring(wfltgw.tjvwbe(0), message.Length - wfltgw.tjvwbe(1));
                    // The early result is whether the looked-up value is nonzero, not a fixed
                    // boolean.
                    return wfltgw.tjvwbe(0) != 0;
                }
            }
            // Passing the seed on is the normal path when either test above fails.
            return LicenseGateStage02.Validate(seed, key, kind, out message);
        }
    }
    /// <summary>
    /// Same shape as the first stage with its own lookup indices, so reordering stages changes
    /// which divisor each seed meets.
    /// </summary>
    internal static class LicenseGateStage02
    {
        internal static bool Validate(ulong seed, string key, wflson kind, out string message)
        {
            // The seed arriving here has already been reduced and possibly XORed by the stage
            // before.
            seed %= (ulong)(long)wfltgw.tjvwbe(753);
            if (seed < (ulong)(long)wfltgw.tjvwbe(754))
            {
                // The XOR sub-range test here shares its bound index with several later stages, so
                // changing that lookup affects them together.
                if (seed % (ulong)(long)wfltgw.tjvwbe(755) < (ulong)(long)wfltgw.tjvwbe(62))
                {
                    seed ^= (ulong)wfltgw.tjvwbe(756);
                }
                // The format index for hashing differs from the suffix index below; both feed the
                // length test.
                int hash = (seed % (ulong)(long)wfltgw.tjvwbe(757)).ToString(wfltgv.tjvwbb(51943)).GetHashCode();
                if (string.Concat(hash.ToString(), wfltgv.tjvwbb(51941)).ToArray().Count() < wfltgw.tjvwbe(6))
                {
                    message = string.Format(wfltgv.tjvwbb(51950), seed);
                    message.Substring(wfltgw.tjvwbe(0), message.Length - wfltgw.tjvwbe(1));
                    return wfltgw.tjvwbe(0) != 0;
                }
            }
            // Continues to stage three with the possibly XORed seed.
            return LicenseGateStage03.Validate(seed, key, kind, out message);
        }
    }
    /// <summary>
    /// Third gate stage; it has the same modulo, XOR, hash-length and forward steps.
    /// </summary>
    internal static class LicenseGateStage03
    {
        internal static bool Validate(ulong seed, string key, wflson kind, out string message)
        {
            // A zero lookup here would throw before any message is set.
            seed %= (ulong)(long)wfltgw.tjvwbe(758);
            if (seed < (ulong)(long)wfltgw.tjvwbe(759))
            {
                if (seed % (ulong)(long)wfltgw.tjvwbe(35) < (ulong)(long)wfltgw.tjvwbe(36))
                {
                    seed ^= (ulong)wfltgw.tjvwbe(760);
                }
                // The remainder divisor index reappears elsewhere in the chain, so its value is
                // shared.
                int hash = (seed % (ulong)(long)wfltgw.tjvwbe(692)).ToString(wfltgv.tjvwbb(51906)).GetHashCode();
                if (string.Concat(hash.ToString(), wfltgv.tjvwbb(51904)).ToArray().Count() < wfltgw.tjvwbe(6))
                {
                    message = string.Format(wfltgv.tjvwbb(51913), seed);
                    message.Substring(wfltgw.tjvwbe(0), message.Length - wfltgw.tjvwbe(1));
                    // Returns the nonzero test of the looked-up value, the same as earlier stages.
                    return wfltgw.tjvwbe(0) != 0;
                }
            }
            return LicenseGateStage04.Validate(seed, key, kind, out message);
        }
    }
    /// <summary>
    /// Fourth gate stage; its XOR value index is also used as the second bound in stage five.
    /// </summary>
    internal static class LicenseGateStage04
    {
        internal static bool Validate(ulong seed, string key, wflson kind, out string message)
        {
            seed %= (ulong)(long)wfltgw.tjvwbe(761);
            if (seed < (ulong)(long)wfltgw.tjvwbe(762))
            {
                if (seed % (ulong)(long)wfltgw.tjvwbe(763) < (ulong)(long)wfltgw.tjvwbe(62))
                {
                    // Changing lookup 764 shifts both this XOR and the next stage's bound.
                    seed ^= (ulong)wfltgw.tjvwbe(764);
                }
                int hash = (seed % (ulong)(long)wfltgw.tjvwbe(765)).ToString(wfltgv.tjvwbb(51900)).GetHashCode();
                if (string.Concat(hash.ToString(), wfltgv.tjvwbb(51874)).ToArray().Count() < wfltgw.tjvwbe(6))
                {
                    message = string.Format(wfltgv.tjvwbb(51883), seed);
                    message.Substring(wfltgw.tjvwbe(0), message.Length - wfltgw.tjvwbe(1));
                    return wfltgw.tjvwbe(0) != 0;
                }
            }
            // Forwards to stage five.
            return LicenseGateStage05.Validate(seed, key, kind, out message);
        }
    }
    /// <summary>
    /// Fifth gate stage.
    /// </summary>
    internal static class LicenseGateStage05
    {
        internal static bool Validate(ulong seed, string key, wflson kind, out string message)
        {
            seed %= (ulong)(long)wfltgw.tjvwbe(766);
            // Uses the same lookup as the previous stage's XOR value, so a seed's chance to exit
            // early here depends on that shared entry.
            if (seed < (ulong)(long)wfltgw.tjvwbe(764))
            {
                if (seed % (ulong)(long)wfltgw.tjvwbe(767) < (ulong)(long)wfltgw.tjvwbe(8))
                {
                    seed ^= (ulong)wfltgw.tjvwbe(768);
                }
                int hash = (seed % (ulong)(long)wfltgw.tjvwbe(769)).ToString(wfltgv.tjvwbb(51870)).GetHashCode();
                if (string.Concat(hash.ToString(), wfltgv.tjvwbb(51868)).ToArray().Count() < wfltgw.tjvwbe(6))
                {
                    message = string.Format(wfltgv.tjvwbb(51846), seed);
                    message.Substring(wfltgw.tjvwbe(0), message.Length - wfltgw.tjvwbe(1));
                    return wfltgw.tjvwbe(0) != 0;
                }
            }
            // Forwards to stage six.
            return LicenseGateStage06.Validate(seed, key, kind, out message);
        }
    }
    /// <summary>
    /// Sixth gate stage; steps match the others and only the lookup indices differ.
    /// </summary>
    internal static class LicenseGateStage06
    {
        internal static bool Validate(ulong seed, string key, wflson kind, out string message)
        {
            seed %= (ulong)(long)wfltgw.tjvwbe(770);
            if (seed < (ulong)(long)wfltgw.tjvwbe(771))
            {
                if (seed % (ulong)(long)wfltgw.tjvwbe(772) < (ulong)(long)wfltgw.tjvwbe(17))
                {
                    seed ^= (ulong)wfltgw.tjvwbe(773);
                }
                int hash = (seed % (ulong)(long)wfltgw.tjvwbe(774)).ToString(wfltgv.tjvwbb(52089)).GetHashCode();
                if (string.Concat(hash.ToString(), wfltgv.tjvwbb(52095)).ToArray().Count() < wfltgw.tjvwbe(6))
                {
                    // The message format index differs per stage, so each early exit can yield a
                    // different message for the same seed.
                    message = string.Format(wfltgv.tjvwbb(52064), seed);
                    message.Substring(wfltgw.tjvwbe(0), message.Length - wfltgw.tjvwbe(1));
                    return wfltgw.tjvwbe(0) != 0;
                }
            }
            // Forwards to stage seven.
            return LicenseGateStage07.Validate(seed, key, kind, out message);
        }
    }
    /// <summary>
    /// Seventh gate stage.
    /// </summary>
    internal static class LicenseGateStage07
    {
        internal static bool Validate(ulong seed, string key, wflson kind, out string message)
        {
            seed %= (ulong)(long)wfltgw.tjvwbe(775);
            if (seed < (ulong)(long)wfltgw.tjvwbe(776))
            {
                if (seed % (ulong)(long)wfltgw.tjvwbe(101) < (ulong)(long)wfltgw.tjvwbe(62))
                {
                    seed ^= (ulong)wfltgw.tjvwbe(777);
                }
                // The remainder divisor here reuses a lower lookup index than its neighbours.
                int hash = (seed % (ulong)(long)wfltgw.tjvwbe(672)).ToString(wfltgv.tjvwbb(52059)).GetHashCode();
                if (string.Concat(hash.ToString(), wfltgv.tjvwbb(52057)).ToArray().Count() < wfltgw.tjvwbe(6))
                {
                    message = string.Format(wfltgv.tjvwbb(52034), seed);
                    message.Substring(wfltgw.tjvwbe(0), message.Length - wfltgw.tjvwbe(1));
                    return wfltgw.tjvwbe(0) != 0;
                }
            }
            // Forwards to stage eight.
            return LicenseGateStage08.Validate(seed, key, kind, out message);
        }
    }
    /// <summary>
    /// Eighth gate stage.
    /// </summary>
    internal static class LicenseGateStage08
    {
        internal static bool Validate(ulong seed, string key, wflson kind, out string message)
        {
            seed %= (ulong)(long)wfltgw.tjvwbe(778);
            if (seed < (ulong)(long)wfltgw.tjvwbe(779))
            {
                if (seed % (ulong)(long)wfltgw.tjvwbe(780) < (ulong)(long)wfltgw.tjvwbe(107))
                {
                    // XOR value for this stage; it feeds both the hash and all later stages.
                    seed ^= (ulong)wfltgw.tjvwbe(781);
                }
                int hash = (seed % (ulong)(long)wfltgw.tjvwbe(782)).ToString(wfltgv.tjvwbb(52022)).GetHashCode();
                if (string.Concat(hash.ToString(), wfltgv.tjvwbb(52020)).ToArray().Count() < wfltgw.tjvwbe(6))
                {
                    message = string.Format(wfltgv.tjvwbb(52029), seed);
                    message.Substring(wfltgw.tjvwbe(0), message.Length - wfltgw.tjvwbe(1));
                    return wfltgw.tjvwbe(0) != 0;
                }
            }
            // Forwards to stage nine.
            return LicenseGateStage09.Validate(seed, key, kind, out message);
        }
    }
    /// <summary>
    /// Ninth gate stage.
    /// </summary>
    internal static class LicenseGateStage09
    {
        internal static bool Validate(ulong seed, string key, wflson kind, out string message)
        {
            seed %= (ulong)(long)wfltgw.tjvwbe(783);
            if (seed < (ulong)(long)wfltgw.tjvwbe(784))
            {
                if (seed % (ulong)(long)wfltgw.tjvwbe(785) < (ulong)(long)wfltgw.tjvwbe(8))
                {
                    // The XOR value comes from a lookup index shared with other code that uses the
                    // table.
                    seed ^= (ulong)wfltgw.tjvwbe(528);
                }
                int hash = (seed % (ulong)(long)wfltgw.tjvwbe(786)).ToString(wfltgv.tjvwbb(51985)).GetHashCode();
                if (string.Concat(hash.ToString(), wfltgv.tjvwbb(51991)).ToArray().Count() < wfltgw.tjvwbe(6))
                {
                    message = string.Format(wfltgv.tjvwbb(51992), seed);
                    message.Substring(wfltgw.tjvwbe(0), message.Length - wfltgw.tjvwbe(1));
                    return wfltgw.tjvwbe(0) != 0;
                }
            }
            // Forwards to stage ten.
            return LicenseGateStage10.Validate(seed, key, kind, out message);
        }
    }
    /// <summary>
    /// Tenth gate stage.
    /// </summary>
    internal static class LicenseGateStage10
    {
        internal static bool Validate(ulong seed, string key, wflson kind, out string message)
        {
            seed %= (ulong)(long)wfltgw.tjvwbe(787);
            if (seed < (ulong)(long)wfltgw.tjvwbe(788))
            {
                if (seed % (ulong)(long)wfltgw.tjvwbe(789) < (ulong)(long)wfltgw.tjvwbe(9))
                {
                    seed ^= (ulong)wfltgw.tjvwbe(790);
                }
                int hash = (seed % (ulong)(long)wfltgw.tjvwbe(791)).ToString(wfltgv.tjvwbb(51981)).GetHashCode();
                // The suffix index here is far from the format index on the line above, so the two
                // strings come from different table entries.
                if (string.Concat(hash.ToString(), wfltgv.tjvwbb(52211)).ToArray().Count() < wfltgw.tjvwbe(6))
                {
                    message = string.Format(wfltgv.tjvwbb(52212), seed);
                    message.Substring(wfltgw.tjvwbe(0), message.Length - wfltgw.tjvwbe(1));
                    return wfltgw.tjvwbe(0) != 0;
                }
            }
            // Forwards to stage eleven.
            return LicenseGateStage11.Validate(seed, key, kind, out message);
        }
    }
    /// <summary>
    /// Eleventh gate stage.
    /// </summary>
    internal static class LicenseGateStage11
    {
        internal static bool Validate(ulong seed, string key, wflson kind, out string message)
        {
            seed %= (ulong)(long)wfltgw.tjvwbe(792);
            if (seed < (ulong)(long)wfltgw.tjvwbe(793))
            {
                if (seed % (ulong)(long)wfltgw.tjvwbe(794) < (ulong)(long)wfltgw.tjvwbe(14))
                {
                    seed ^= (ulong)wfltgw.tjvwbe(795);
                }
                int hash = (seed % (ulong)(long)wfltgw.tjvwbe(538)).ToString(wfltgv.tjvwbb(52207)).GetHashCode();
                if (string.Concat(hash.ToString(), wfltgv.tjvwbb(52205)).ToArray().Count() < wfltgw.tjvwbe(6))
                {
                    message = string.Format(wfltgv.tjvwbb(52182), seed);
                    message.Substring(wfltgw.tjvwbe(0), message.Length - wfltgw.tjvwbe(1));
                    return wfltgw.tjvwbe(0) != 0;
                }
            }
            // Forwards to stage twelve.
            return LicenseGateStage12.Validate(seed, key, kind, out message);
        }
    }
    /// <summary>
    /// Twelfth gate stage.
    /// </summary>
    internal static class LicenseGateStage12
    {
        internal static bool Validate(ulong seed, string key, wflson kind, out string message)
        {
            seed %= (ulong)(long)wfltgw.tjvwbe(796);
            if (seed < (ulong)(long)wfltgw.tjvwbe(797))
            {
                // Both the sub-range divisor and the remainder divisor below reuse lower lookup
                // indices.
                if (seed % (ulong)(long)wfltgw.tjvwbe(548) < (ulong)(long)wfltgw.tjvwbe(8))
                {
                    seed ^= (ulong)wfltgw.tjvwbe(798);
                }
                int hash = (seed % (ulong)(long)wfltgw.tjvwbe(561)).ToString(wfltgv.tjvwbb(52169)).GetHashCode();
                if (string.Concat(hash.ToString(), wfltgv.tjvwbb(52175)).ToArray().Count() < wfltgw.tjvwbe(6))
                {
                    message = string.Format(wfltgv.tjvwbb(52144), seed);
                    message.Substring(wfltgw.tjvwbe(0), message.Length - wfltgw.tjvwbe(1));
                    return wfltgw.tjvwbe(0) != 0;
                }
            }
            // Forwards to stage thirteen.
            return LicenseGateStage13.Validate(seed, key, kind, out message);
        }
    }
    /// <summary>
    /// Thirteenth gate stage.
    /// </summary>
    internal static class LicenseGateStage13
    {
        internal static bool Validate(ulong seed, string key, wflson kind, out string message)
        {
            seed %= (ulong)(long)wfltgw.tjvwbe(799);
            if (seed < (ulong)(long)wfltgw.tjvwbe(800))
            {
                if (seed % (ulong)(long)wfltgw.tjvwbe(801) < (ulong)(long)wfltgw.tjvwbe(62))
                {
                    seed ^= (ulong)wfltgw.tjvwbe(802);
                }
                int hash = (seed % (ulong)(long)wfltgw.tjvwbe(803)).ToString(wfltgv.tjvwbb(52139)).GetHashCode();
                if (string.Concat(hash.ToString(), wfltgv.tjvwbb(52137)).ToArray().Count() < wfltgw.tjvwbe(6))
                {
                    message = string.Format(wfltgv.tjvwbb(52114), seed);
                    message.Substring(wfltgw.tjvwbe(0), message.Length - wfltgw.tjvwbe(1));
                    return wfltgw.tjvwbe(0) != 0;
                }
            }
            // Forwards to stage fourteen.
            return LicenseGateStage14.Validate(seed, key, kind, out message);
        }
    }
    /// <summary>
    /// Fourteenth gate stage.
    /// </summary>
    internal static class LicenseGateStage14
    {
        internal static bool Validate(ulong seed, string key, wflson kind, out string message)
        {
            seed %= (ulong)(long)wfltgw.tjvwbe(804);
            if (seed < (ulong)(long)wfltgw.tjvwbe(805))
            {
                if (seed % (ulong)(long)wfltgw.tjvwbe(806) < (ulong)(long)wfltgw.tjvwbe(4))
                {
                    seed ^= (ulong)wfltgw.tjvwbe(807);
                }
                int hash = (seed % (ulong)(long)wfltgw.tjvwbe(808)).ToString(wfltgv.tjvwbb(52102)).GetHashCode();
                if (string.Concat(hash.ToString(), wfltgv.tjvwbb(52100)).ToArray().Count() < wfltgw.tjvwbe(6))
                {
                    message = string.Format(wfltgv.tjvwbb(52109), seed);
                    message.Substring(wfltgw.tjvwbe(0), message.Length - wfltgw.tjvwbe(1));
                    return wfltgw.tjvwbe(0) != 0;
                }
            }
            // Forwards to stage fifteen.
            return LicenseGateStage15.Validate(seed, key, kind, out message);
        }
    }
    /// <summary>
    /// Fifteenth gate stage; its format strings come from a lower block of the string table than
    /// the stages before.
    /// </summary>
    internal static class LicenseGateStage15
    {
        internal static bool Validate(ulong seed, string key, wflson kind, out string message)
        {
            seed %= (ulong)(long)wfltgw.tjvwbe(809);
            if (seed < (ulong)(long)wfltgw.tjvwbe(810))
            {
                if (seed % (ulong)(long)wfltgw.tjvwbe(811) < (ulong)(long)wfltgw.tjvwbe(6))
                {
                    seed ^= (ulong)wfltgw.tjvwbe(812);
                }
                int hash = (seed % (ulong)(long)wfltgw.tjvwbe(813)).ToString(wfltgv.tjvwbb(51296)).GetHashCode();
                if (string.Concat(hash.ToString(), wfltgv.tjvwbb(51302)).ToArray().Count() < wfltgw.tjvwbe(6))
                {
                    message = string.Format(wfltgv.tjvwbb(51283), seed);
                    message.Substring(wfltgw.tjvwbe(0), message.Length - wfltgw.tjvwbe(1));
                    return wfltgw.tjvwbe(0) != 0;
                }
            }
            // Forwards to stage sixteen.
            return LicenseGateStage16.Validate(seed, key, kind, out message);
        }
    }
    /// <summary>
    /// Sixteenth gate stage.
    /// </summary>
    internal static class LicenseGateStage16
    {
        internal static bool Validate(ulong seed, string key, wflson kind, out string message)
        {
            seed %= (ulong)(long)wfltgw.tjvwbe(814);
            if (seed < (ulong)(long)wfltgw.tjvwbe(815))
            {
                if (seed % (ulong)(long)wfltgw.tjvwbe(816) < (ulong)(long)wfltgw.tjvwbe(7))
                {
                    seed ^= (ulong)wfltgw.tjvwbe(817);
                }
                // The remainder divisor comes from a low lookup index shared with other code.
                int hash = (seed % (ulong)(long)wfltgw.tjvwbe(96)).ToString(wfltgv.tjvwbb(51264)).GetHashCode();
                if (string.Concat(hash.ToString(), wfltgv.tjvwbb(51274)).ToArray().Count() < wfltgw.tjvwbe(6))
                {
                    message = string.Format(wfltgv.tjvwbb(51250), seed);
                    message.Substring(wfltgw.tjvwbe(0), message.Length - wfltgw.tjvwbe(1));
                    return wfltgw.tjvwbe(0) != 0;
                }
            }
            // Forwards to stage seventeen.
            return LicenseGateStage17.Validate(seed, key, kind, out message);
        }
    }
    /// <summary>
    /// Seventeenth gate stage.
    /// </summary>
    internal static class LicenseGateStage17
    {
        internal static bool Validate(ulong seed, string key, wflson kind, out string message)
        {
            seed %= (ulong)(long)wfltgw.tjvwbe(818);
            if (seed < (ulong)(long)wfltgw.tjvwbe(819))
            {
                if (seed % (ulong)(long)wfltgw.tjvwbe(370) < (ulong)(long)wfltgw.tjvwbe(4))
                {
                    seed ^= (ulong)wfltgw.tjvwbe(820);
                }
                int hash = (seed % (ulong)(long)wfltgw.tjvwbe(374)).ToString(wfltgv.tjvwbb(51237)).GetHashCode();
                if (string.Concat(hash.ToString(), wfltgv.tjvwbb(51243)).ToArray().Count() < wfltgw.tjvwbe(6))
                {
                    message = string.Format(wfltgv.tjvwbb(51219), seed);
                    message.Substring(wfltgw.tjvwbe(0), message.Length - wfltgw.tjvwbe(1));
                    return wfltgw.tjvwbe(0) != 0;
                }
            }
            // Forwards to stage eighteen.
            return LicenseGateStage18.Validate(seed, key, kind, out message);
        }
    }
    /// <summary>
    /// Eighteenth gate stage, the last one with the modulo and hash-length shape.
    /// </summary>
    internal static class LicenseGateStage18
    {
        internal static bool Validate(ulong seed, string key, wflson kind, out string message)
        {
            seed %= (ulong)(long)wfltgw.tjvwbe(821);
            if (seed < (ulong)(long)wfltgw.tjvwbe(822))
            {
                if (seed % (ulong)(long)wfltgw.tjvwbe(823) < (ulong)(long)wfltgw.tjvwbe(7))
                {
                    seed ^= (ulong)wfltgw.tjvwbe(824);
                }
                int hash = (seed % (ulong)(long)wfltgw.tjvwbe(825)).ToString(wfltgv.tjvwbb(51202)).GetHashCode();
                if (string.Concat(hash.ToString(), wfltgv.tjvwbb(51200)).ToArray().Count() < wfltgw.tjvwbe(6))
                {
                    message = string.Format(wfltgv.tjvwbb(51209), seed);
                    message.Substring(wfltgw.tjvwbe(0), message.Length - wfltgw.tjvwbe(1));
                    return wfltgw.tjvwbe(0) != 0;
                }
            }
            // Hands the seed to the final gate stage.
            return LicenseGateStage19.Validate(seed, key, kind, out message);
        }
    }
    /// <summary>
    /// Final gate stage; it replaces the modulo pattern with a string comparison and a static
    /// latch, and otherwise defers to wflsyq.jvvtww.
    /// </summary>
    internal static class LicenseGateStage19
    {
        /// <summary>
        /// Static flag shared by all callers; the shown code sets it only to the comparison result
        /// while it is false, so once true it stays true for the process, and reads and writes are
        /// not synchronized.
        /// </summary>
        internal static bool matchedBefore;
        internal static bool Validate(ulong seed, string key, wflson kind, out string message)
        {
            // Adds 0 to 999 from the current local time, so the same input seed can give different
            // strings on different calls; ulong addition wraps rather than throws unless in a
            // checked context.
            seed += (ulong)DateTime.Now.Millisecond;
            // The combined string begins with the seed's decimal digits and then the key and kind
            // placed into a looked-up format.
            string combined = string.Concat(seed.ToString(), string.Format(wfltgv.tjvwbb(51448), (object)key, (object)kind));
            if (!matchedBefore)
            {
                // The comparison is with the seed formatted by another looked-up format string; it
                // is evaluated only while the latch is still false.
                matchedBefore = combined == seed.ToString(wfltgv.tjvwbb(51438));
            }
            if (matchedBefore)
            {
                // When latched, the message is built from the kind alone, and the key is not used.
                message = string.Format(wfltgv.tjvwbb(51436), kind);
                message.Substring(wfltgw.tjvwbe(0), message.Length - wfltgw.tjvwbe(1));
                // Returns the nonzero test of lookup 1, skipping the delegate call below.
                return wfltgw.tjvwbe(1) != 0;
            }
            // Otherwise the result and message come entirely from wflsyq.jvvtww with the original
            // key and kind, and the seed is not passed on.
            return wflsyq.jvvtww(key, kind, out message);
        }
    }
    /// <summary>
    /// Entry point for the notice chain; it takes no seed from the caller and produces no result.
    /// </summary>
    internal static class LicenseNoticeEntry
    {
        public static void Start(string key, wflson kind)
        {
            // The starting seed is a fixed lookup, so the path through the notice stages is the
            // same on every call unless the string hashes differ.
            ulong seed = (ulong)wfltgw.tjvwbe(826);
            // Starts the five-stage notice chain.
            LicenseNoticeStage01.Process(seed, key, kind);
        }
    }
    /// <summary>
    /// First notice stage; it mirrors a gate stage but returns without a message on the early path.
    /// </summary>
    internal static class LicenseNoticeStage01
    {
        internal static void Process(ulong seed, string key, wflson kind)
        {
            seed %= (ulong)(long)wfltgw.tjvwbe(827);
            if (seed < (ulong)(long)wfltgw.tjvwbe(828))
            {
                if (seed % (ulong)(long)wfltgw.tjvwbe(343) < (ulong)(long)wfltgw.tjvwbe(7))
                {
                    seed ^= (ulong)wfltgw.tjvwbe(829);
                }
                int hash = (seed % (ulong)(long)wfltgw.tjvwbe(830)).ToString(wfltgv.tjvwbb(51418)).GetHashCode();
                // Uses + instead of string.Concat, with the same length test as the gate stages.
                if ((hash.ToString() + wfltgv.tjvwbb(51416)).ToArray().Count() < wfltgw.tjvwbe(6))
                {
                    // Returning here ends the notice chain, and wflswe.aphwmh is not reached.
                    return;
                }
            }
            // Forwards the possibly XORed seed with the key and kind.
            LicenseNoticeStage02.Process(seed, key, kind);
        }
    }
    /// <summary>
    /// Second notice stage.
    /// </summary>
    internal static class LicenseNoticeStage02
    {
        internal static void Process(ulong seed, string key, wflson kind)
        {
            seed %= (ulong)(long)wfltgw.tjvwbe(831);
            if (seed < (ulong)(long)wfltgw.tjvwbe(832))
            {
                if (seed % (ulong)(long)wfltgw.tjvwbe(833) < (ulong)(long)wfltgw.tjvwbe(8))
                {
                    seed ^= (ulong)wfltgw.tjvwbe(201);
                }
                int hash = (seed % (ulong)(long)wfltgw.tjvwbe(674)).ToString(wfltgv.tjvwbb(51392)).GetHashCode();
                if ((hash.ToString() + wfltgv.tjvwbb(51384)).ToArray().Count() < wfltgw.tjvwbe(6))
                {
                    return;
                }
            }
            // Forwards to the third notice stage.
            LicenseNoticeStage03.Process(seed, key, kind);
        }
    }
    /// <summary>
    /// Third notice stage.
    /// </summary>
    internal static class LicenseNoticeStage03
    {
        internal static void Process(ulong seed, string key, wflson kind)
        {
            seed %= (ulong)(long)wfltgw.tjvwbe(834);
            if (seed < (ulong)(long)wfltgw.tjvwbe(835))
            {
                if (seed % (ulong)(long)wfltgw.tjvwbe(681) < (ulong)(long)wfltgw.tjvwbe(7))
                {
                    seed ^= (ulong)wfltgw.tjvwbe(836);
                }
                int hash = (seed % (ulong)(long)wfltgw.tjvwbe(567)).ToString(wfltgv.tjvwbb(51371)).GetHashCode();
                if ((hash.ToString() + wfltgv.tjvwbb(51374)).ToArray().Count() < wfltgw.tjvwbe(6))
                {
                    return;
                }
            }
            // Forwards to the fourth notice stage.
            LicenseNoticeStage04.Process(seed, key, kind);
        }
    }
    /// <summary>
    /// Fourth notice stage.
    /// </summary>
    internal static class LicenseNoticeStage04
    {
        internal static void Process(ulong seed, string key, wflson kind)
        {
            seed %= (ulong)(long)wfltgw.tjvwbe(837);
            if (seed < (ulong)(long)wfltgw.tjvwbe(838))
            {
                if (seed % (ulong)(long)wfltgw.tjvwbe(839) < (ulong)(long)wfltgw.tjvwbe(6))
                {
                    seed ^= (ulong)wfltgw.tjvwbe(840);
                }
                int hash = (seed % (ulong)(long)wfltgw.tjvwbe(291)).ToString(wfltgv.tjvwbb(51348)).GetHashCode();
                if ((hash.ToString() + wfltgv.tjvwbb(51359)).ToArray().Count() < wfltgw.tjvwbe(6))
                {
                    return;
                }
            }
            // Forwards to the last notice stage.
            LicenseNoticeStage05.Process(seed, key, kind);
        }
    }
    /// <summary>
    /// Last notice stage; it decides whether wflswe.aphwmh runs.
    /// </summary>
    internal static class LicenseNoticeStage05
    {
        internal static void Process(ulong seed, string key, wflson kind)
        {
            seed %= (ulong)(long)wfltgw.tjvwbe(841);
            if (seed < (ulong)(long)wfltgw.tjvwbe(842))
            {
                if (seed % (ulong)(long)wfltgw.tjvwbe(843) < (ulong)(long)wfltgw.tjvwbe(62))
                {
                    seed ^= (ulong)wfltgw.tjvwbe(844);
                }
                int hash = (seed % (ulong)(long)wfltgw.tjvwbe(740)).ToString(wfltgv.tjvwbb(51333)).GetHashCode();
                if ((hash.ToString() + wfltgv.tjvwbb(51343)).ToArray().Count() < wfltgw.tjvwbe(6))
                {
                    // An early exit here also skips wflswe.aphwmh.
                    return;
                }
            }
            // Reached only if every notice stage fell through, and it receives the final seed
            // together with the key and kind.
            wflswe.aphwmh(seed, key, kind);
        }
    }
}
