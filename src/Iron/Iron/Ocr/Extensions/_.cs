/*
 * Runs a key and LicenseTarget through two chains of static step classes that pass a ulong seed
 * from each step to the next. Each ValidationStepN.Run reduces the seed by a pooled modulus, may
 * XOR it, hashes its formatted text, and then either stops with a formatted message and a Boolean
 * built from ConstantPool or calls the next step. ValidationStep15 ends the chain with a cached
 * string comparison or a call to LicenseValidator.Validate. The notification chain, started by
 * NotificationEntry.Run, repeats the seed arithmetic and either returns silently or hands on;
 * every constant comes from ConstantPool or StringPool by index.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// First validation step; the out message is assigned on every path, either here or through the
    /// out parameter of a later step.
    /// </summary>
    static class ValidationStep1
    {
        internal static bool Run(ulong seed, string key, LicenseTarget target, out string message)
        {
            // Bounds the seed by a pooled modulus, so with a modulus of 10 a seed of 37 becomes 7;
            // a pooled divisor of zero would throw DivideByZeroException here.
            seed %= (ulong)ConstantPool.Int(352);
            // Only seeds below this pooled bound can stop the chain in this step; larger ones go
            // straight on to ValidationStep2, still carrying the reduced value.
            if (seed < (ulong)ConstantPool.Int(353))
            {
                // The XOR applies only when the residue under a second pooled modulus is below a
                // pooled threshold, so the seed handed on depends on both tests.
                if (seed % (ulong)ConstantPool.Int(354) < (ulong)ConstantPool.Int(34))
                {
                    seed ^= (ulong)ConstantPool.Int(355);
                }

                // Formats a further residue with a pooled format string and takes the string's
                // hash code. On runtimes that randomise string hashing per process, this value and
                // the test below can change from run to run.
                int hash = (seed % (ulong)ConstantPool.Int(356)).ToString(StringPool.Get(11953)).GetHashCode();
                // An int prints as 1 to 11 characters, with "-2147483648" being 11. The pooled
                // suffix length and the pooled limit therefore decide whether this branch can be
                // taken at all.
                if ((((hash.ToString() + StringPool.Get(11967)).ToArray())).Count() < ConstantPool.Int(6))
                {
                    // The message embeds the seed after reduction and any XOR, not the value the
                    // caller passed in.
                    message = string.Format(StringPool.Get(11590), seed);
                    message.Substring(ConstantPool.Int(0), message.Length - ConstantPool.Int(1));
                    // The returned Boolean is computed from a pooled integer rather than written
                    // as a literal, so its value is whatever the pool holds at that index.
                    return ConstantPool.Int(0) != 0;
                }
            }

            // Hands on the reduced, possibly XORed seed with the untouched key and target; the
            // message comes back through the next step's out parameter.
            return ValidationStep2.Run(seed, key, target, out message);
        }
    }

    /// <summary>
    /// Same shape as ValidationStep1 with its own pooled indices; its input seed has already been
    /// reduced once.
    /// </summary>
    static class ValidationStep2
    {
        internal static bool Run(ulong seed, string key, LicenseTarget target, out string message)
        {
            // If the incoming seed is already below this modulus it passes through unchanged, as 7
            // under a modulus of 10 stays 7.
            seed %= (ulong)ConstantPool.Int(357);
            if (seed < (ulong)ConstantPool.Int(358))
            {
                if (seed % (ulong)ConstantPool.Int(359) < (ulong)ConstantPool.Int(27))
                {
                    // The XOR can lift the seed above the modulus just applied, so the next step's
                    // reduction still has work to do.
                    seed ^= (ulong)ConstantPool.Int(351);
                }

                int hash = (seed % (ulong)ConstantPool.Int(360)).ToString(StringPool.Get(11603)).GetHashCode();
                // Steps in both chains compare against the same pooled limit, ConstantPool.Int(6),
                // but each uses its own suffix string.
                if ((((hash.ToString() + StringPool.Get(11609)).ToArray())).Count() < ConstantPool.Int(6))
                {
                    message = string.Format(StringPool.Get(11629), seed);
                    message.Substring(ConstantPool.Int(0), message.Length - ConstantPool.Int(1));
                    return ConstantPool.Int(0) != 0;
                }
            }

            // Continues to ValidationStep3 with the seed as this step left it.
            return ValidationStep3.Run(seed, key, target, out message);
        }
    }

    /// <summary>
    /// Third step; only its pooled indices differ from the first two steps.
    /// </summary>
    static class ValidationStep3
    {
        internal static bool Run(ulong seed, string key, LicenseTarget target, out string message)
        {
            seed %= (ulong)ConstantPool.Int(361);
            if (seed < (ulong)ConstantPool.Int(362))
            {
                // Threshold index 36 is shared with steps 6, 7, 9 and 11, while each of them pairs
                // it with a different modulus.
                if (seed % (ulong)ConstantPool.Int(363) < (ulong)ConstantPool.Int(36))
                {
                    seed ^= (ulong)ConstantPool.Int(364);
                }

                int hash = (seed % (ulong)ConstantPool.Int(365)).ToString(StringPool.Get(11642)).GetHashCode();
                if ((((hash.ToString() + StringPool.Get(11520)).ToArray())).Count() < ConstantPool.Int(6))
                {
                    // Each step formats with its own pooled format string, so the message text
                    // depends on which step stops the chain.
                    message = string.Format(StringPool.Get(11531), seed);
                    message.Substring(ConstantPool.Int(0), message.Length - ConstantPool.Int(1));
                    return ConstantPool.Int(0) != 0;
                }
            }

            // Continues to ValidationStep4.
            return ValidationStep4.Run(seed, key, target, out message);
        }
    }

    /// <summary>
    /// Fourth step, same structure with its own pooled indices.
    /// </summary>
    static class ValidationStep4
    {
        internal static bool Run(ulong seed, string key, LicenseTarget target, out string message)
        {
            seed %= (ulong)ConstantPool.Int(366);
            if (seed < (ulong)ConstantPool.Int(367))
            {
                // Threshold index 8 recurs in steps 8 and 10 and in NotificationStep10.
                if (seed % (ulong)ConstantPool.Int(368) < (ulong)ConstantPool.Int(8))
                {
                    // XOR operand comes from index 62, a much lower pool index than the
                    // surrounding ones.
                    seed ^= (ulong)ConstantPool.Int(62);
                }

                int hash = (seed % (ulong)ConstantPool.Int(369)).ToString(StringPool.Get(11556)).GetHashCode();
                if ((((hash.ToString() + StringPool.Get(11558)).ToArray())).Count() < ConstantPool.Int(6))
                {
                    message = string.Format(StringPool.Get(11565), seed);
                    message.Substring(ConstantPool.Int(0), message.Length - ConstantPool.Int(1));
                    return ConstantPool.Int(0) != 0;
                }
            }

            // Continues to ValidationStep5.
            return ValidationStep5.Run(seed, key, target, out message);
        }
    }

    /// <summary>
    /// Fifth step, same structure.
    /// </summary>
    static class ValidationStep5
    {
        internal static bool Run(ulong seed, string key, LicenseTarget target, out string message)
        {
            // Reduction by this step's own pooled modulus; the bound and XOR test below use other
            // indices.
            seed %= (ulong)ConstantPool.Int(370);
            if (seed < (ulong)ConstantPool.Int(371))
            {
                if (seed % (ulong)ConstantPool.Int(372) < (ulong)ConstantPool.Int(13))
                {
                    // Applied only when the residue test against threshold index 13 passes.
                    seed ^= (ulong)ConstantPool.Int(373);
                }

                int hash = (seed % (ulong)ConstantPool.Int(374)).ToString(StringPool.Get(11582)).GetHashCode();
                if ((((hash.ToString() + StringPool.Get(11576)).ToArray())).Count() < ConstantPool.Int(6))
                {
                    message = string.Format(StringPool.Get(11719), seed);
                    message.Substring(ConstantPool.Int(0), message.Length - ConstantPool.Int(1));
                    return ConstantPool.Int(0) != 0;
                }
            }

            // Continues to ValidationStep6.
            return ValidationStep6.Run(seed, key, target, out message);
        }
    }

    /// <summary>
    /// Sixth step, same structure.
    /// </summary>
    static class ValidationStep6
    {
        internal static bool Run(ulong seed, string key, LicenseTarget target, out string message)
        {
            seed %= (ulong)ConstantPool.Int(375);
            // Seeds at or above this pooled bound skip the hash test entirely.
            if (seed < (ulong)ConstantPool.Int(376))
            {
                if (seed % (ulong)ConstantPool.Int(377) < (ulong)ConstantPool.Int(36))
                {
                    seed ^= (ulong)ConstantPool.Int(378);
                }

                int hash = (seed % (ulong)ConstantPool.Int(379)).ToString(StringPool.Get(11728)).GetHashCode();
                if ((((hash.ToString() + StringPool.Get(11730)).ToArray())).Count() < ConstantPool.Int(6))
                {
                    message = string.Format(StringPool.Get(11737), seed);
                    message.Substring(ConstantPool.Int(0), message.Length - ConstantPool.Int(1));
                    return ConstantPool.Int(0) != 0;
                }
            }

            // Continues to ValidationStep7.
            return ValidationStep7.Run(seed, key, target, out message);
        }
    }

    /// <summary>
    /// Seventh step, same structure.
    /// </summary>
    static class ValidationStep7
    {
        internal static bool Run(ulong seed, string key, LicenseTarget target, out string message)
        {
            // Each reduction works on the output of the previous step, so the seed arriving here
            // has passed six moduli and any XORs.
            seed %= (ulong)ConstantPool.Int(380);
            if (seed < (ulong)ConstantPool.Int(381))
            {
                if (seed % (ulong)ConstantPool.Int(382) < (ulong)ConstantPool.Int(36))
                {
                    seed ^= (ulong)ConstantPool.Int(383);
                }

                int hash = (seed % (ulong)ConstantPool.Int(384)).ToString(StringPool.Get(11754)).GetHashCode();
                if ((((hash.ToString() + StringPool.Get(11760)).ToArray())).Count() < ConstantPool.Int(6))
                {
                    message = string.Format(StringPool.Get(11775), seed);
                    message.Substring(ConstantPool.Int(0), message.Length - ConstantPool.Int(1));
                    return ConstantPool.Int(0) != 0;
                }
            }

            // Continues to ValidationStep8.
            return ValidationStep8.Run(seed, key, target, out message);
        }
    }

    /// <summary>
    /// Eighth step, same structure.
    /// </summary>
    static class ValidationStep8
    {
        internal static bool Run(ulong seed, string key, LicenseTarget target, out string message)
        {
            seed %= (ulong)ConstantPool.Int(385);
            if (seed < (ulong)ConstantPool.Int(386))
            {
                if (seed % (ulong)ConstantPool.Int(387) < (ulong)ConstantPool.Int(8))
                {
                    seed ^= (ulong)ConstantPool.Int(388);
                }

                // The hash residue here uses index 8, the same index used as a threshold
                // elsewhere, rather than an index of its own.
                int hash = (seed % (ulong)ConstantPool.Int(8)).ToString(StringPool.Get(11668)).GetHashCode();
                if ((((hash.ToString() + StringPool.Get(11666)).ToArray())).Count() < ConstantPool.Int(6))
                {
                    message = string.Format(StringPool.Get(11685), seed);
                    message.Substring(ConstantPool.Int(0), message.Length - ConstantPool.Int(1));
                    return ConstantPool.Int(0) != 0;
                }
            }

            // Continues to ValidationStep9.
            return ValidationStep9.Run(seed, key, target, out message);
        }
    }

    /// <summary>
    /// Ninth step, same structure.
    /// </summary>
    static class ValidationStep9
    {
        internal static bool Run(ulong seed, string key, LicenseTarget target, out string message)
        {
            seed %= (ulong)ConstantPool.Int(389);
            if (seed < (ulong)ConstantPool.Int(390))
            {
                if (seed % (ulong)ConstantPool.Int(391) < (ulong)ConstantPool.Int(36))
                {
                    seed ^= (ulong)ConstantPool.Int(392);
                }

                // The suffix for the length test comes from its own pooled string, index 11704.
                int hash = (seed % (ulong)ConstantPool.Int(393)).ToString(StringPool.Get(11698)).GetHashCode();
                if ((((hash.ToString() + StringPool.Get(11704)).ToArray())).Count() < ConstantPool.Int(6))
                {
                    message = string.Format(StringPool.Get(11335), seed);
                    message.Substring(ConstantPool.Int(0), message.Length - ConstantPool.Int(1));
                    return ConstantPool.Int(0) != 0;
                }
            }

            // Continues to ValidationStep10.
            return ValidationStep10.Run(seed, key, target, out message);
        }
    }

    /// <summary>
    /// Tenth step, same structure.
    /// </summary>
    static class ValidationStep10
    {
        internal static bool Run(ulong seed, string key, LicenseTarget target, out string message)
        {
            seed %= (ulong)ConstantPool.Int(394);
            if (seed < (ulong)ConstantPool.Int(395))
            {
                // The inner modulus here is index 23, a low index compared with the other steps.
                if (seed % (ulong)ConstantPool.Int(23) < (ulong)ConstantPool.Int(8))
                {
                    seed ^= (ulong)ConstantPool.Int(396);
                }

                int hash = (seed % (ulong)ConstantPool.Int(397)).ToString(StringPool.Get(11347)).GetHashCode();
                if ((((hash.ToString() + StringPool.Get(11353)).ToArray())).Count() < ConstantPool.Int(6))
                {
                    message = string.Format(StringPool.Get(11372), seed);
                    message.Substring(ConstantPool.Int(0), message.Length - ConstantPool.Int(1));
                    return ConstantPool.Int(0) != 0;
                }
            }

            // Continues to ValidationStep11.
            return ValidationStep11.Run(seed, key, target, out message);
        }
    }

    /// <summary>
    /// Eleventh step, same structure.
    /// </summary>
    static class ValidationStep11
    {
        internal static bool Run(ulong seed, string key, LicenseTarget target, out string message)
        {
            seed %= (ulong)ConstantPool.Int(398);
            if (seed < (ulong)ConstantPool.Int(399))
            {
                if (seed % (ulong)ConstantPool.Int(400) < (ulong)ConstantPool.Int(36))
                {
                    // XOR operand from index 401, used only in this step.
                    seed ^= (ulong)ConstantPool.Int(401);
                }

                int hash = (seed % (ulong)ConstantPool.Int(402)).ToString(StringPool.Get(11389)).GetHashCode();
                if ((((hash.ToString() + StringPool.Get(11391)).ToArray())).Count() < ConstantPool.Int(6))
                {
                    message = string.Format(StringPool.Get(11270), seed);
                    message.Substring(ConstantPool.Int(0), message.Length - ConstantPool.Int(1));
                    return ConstantPool.Int(0) != 0;
                }
            }

            // Continues to ValidationStep12.
            return ValidationStep12.Run(seed, key, target, out message);
        }
    }

    /// <summary>
    /// Twelfth step, same structure.
    /// </summary>
    static class ValidationStep12
    {
        internal static bool Run(ulong seed, string key, LicenseTarget target, out string message)
        {
            seed %= (ulong)ConstantPool.Int(403);
            if (seed < (ulong)ConstantPool.Int(404))
            {
                if (seed % (ulong)ConstantPool.Int(405) < (ulong)ConstantPool.Int(27))
                {
                    seed ^= (ulong)ConstantPool.Int(406);
                }

                // The hash residue uses index 14, which NotificationStep1 and NotificationStep8
                // use as their XOR threshold.
                int hash = (seed % (ulong)ConstantPool.Int(14)).ToString(StringPool.Get(11287)).GetHashCode();
                if ((((hash.ToString() + StringPool.Get(11281)).ToArray())).Count() < ConstantPool.Int(6))
                {
                    message = string.Format(StringPool.Get(11288), seed);
                    message.Substring(ConstantPool.Int(0), message.Length - ConstantPool.Int(1));
                    return ConstantPool.Int(0) != 0;
                }
            }

            // Continues to ValidationStep13.
            return ValidationStep13.Run(seed, key, target, out message);
        }
    }

    /// <summary>
    /// Thirteenth step, same structure.
    /// </summary>
    static class ValidationStep13
    {
        internal static bool Run(ulong seed, string key, LicenseTarget target, out string message)
        {
            seed %= (ulong)ConstantPool.Int(407);
            if (seed < (ulong)ConstantPool.Int(408))
            {
                if (seed % (ulong)ConstantPool.Int(409) < (ulong)ConstantPool.Int(33))
                {
                    seed ^= (ulong)ConstantPool.Int(410);
                }

                // Hashes the residue formatted with pooled format 11305.
                int hash = (seed % (ulong)ConstantPool.Int(411)).ToString(StringPool.Get(11305)).GetHashCode();
                if ((((hash.ToString() + StringPool.Get(11307)).ToArray())).Count() < ConstantPool.Int(6))
                {
                    message = string.Format(StringPool.Get(11313), seed);
                    message.Substring(ConstantPool.Int(0), message.Length - ConstantPool.Int(1));
                    return ConstantPool.Int(0) != 0;
                }
            }

            // Continues to ValidationStep14.
            return ValidationStep14.Run(seed, key, target, out message);
        }
    }

    /// <summary>
    /// Fourteenth step and the last one with the uniform shape.
    /// </summary>
    static class ValidationStep14
    {
        internal static bool Run(ulong seed, string key, LicenseTarget target, out string message)
        {
            seed %= (ulong)ConstantPool.Int(412);
            if (seed < (ulong)ConstantPool.Int(413))
            {
                if (seed % (ulong)ConstantPool.Int(414) < (ulong)ConstantPool.Int(35))
                {
                    seed ^= (ulong)ConstantPool.Int(415);
                }

                int hash = (seed % (ulong)ConstantPool.Int(416)).ToString(StringPool.Get(11458)).GetHashCode();
                if ((((hash.ToString() + StringPool.Get(11468)).ToArray())).Count() < ConstantPool.Int(6))
                {
                    message = string.Format(StringPool.Get(11467), seed);
                    message.Substring(ConstantPool.Int(0), message.Length - ConstantPool.Int(1));
                    return ConstantPool.Int(0) != 0;
                }
            }

            // Passes the seed into ValidationStep15, which does no further reduction.
            return ValidationStep15.Run(seed, key, target, out message);
        }
    }

    /// <summary>
    /// Final validation step; it returns a Boolean built from ConstantPool.Int(1) on a match and
    /// otherwise defers to LicenseValidator.
    /// </summary>
    static class ValidationStep15
    {
        /// <summary>
        /// Static, so it lives for the lifetime of the type. Nothing in this file resets it, so
        /// once true every later call takes the early return whatever key or target it gets.
        /// </summary>
        internal static bool matched;

        internal static bool Run(ulong seed, string key, LicenseTarget target, out string message)
        {
            // Adds the current local millisecond, from 0 to 999; ulong addition is unchecked by
            // default, so ulong.MaxValue plus 1 would wrap to 0.
            seed += (ulong)DateTime.Now.Millisecond;
            // Concatenates the seed's decimal digits with key and target formatted through a
            // pooled format string; the target contributes its ToString text.
            string result = seed.ToString() + string.Format(StringPool.Get(11492), key, target);
            // The comparison is evaluated only while the flag is false, so once it succeeds the
            // string work is never repeated.
            if (!matched)
            {
                // Uses ordinal string equality against the seed formatted with another pooled
                // format, so both texts must match character for character.
                matched = result == seed.ToString(StringPool.Get(11510));
            }

            if (matched)
            {
                // This message includes only the target, not the key or the seed.
                message = string.Format(StringPool.Get(11504), target);
                message.Substring(ConstantPool.Int(0), message.Length - ConstantPool.Int(1));
                // Returns the pooled Boolean for index 1, where the earlier steps use index 0.
                return ConstantPool.Int(1) != 0;
            }

            // Falls back to LicenseValidator.Validate with the caller's key and target; the seed
            // takes no part, and that call's result and message become the chain's result.
            return LicenseValidator.Validate(key, target, out message);
        }
    }

    /// <summary>
    /// Starts the notification chain from a pooled seed, so its arithmetic does not depend on the
    /// caller; key and target are only forwarded by the steps shown.
    /// </summary>
    static class NotificationEntry
    {
        public static void Run(string key, LicenseTarget target)
        {
            // A fixed starting value means every call follows the same path through the seed
            // arithmetic, unless the hash test varies between processes.
            ulong seed = (ulong)ConstantPool.Int(417);
            NotificationStep1.Run(seed, key, target);
        }
    }

    /// <summary>
    /// Mirrors a validation step but returns nothing; stopping simply ends the chain with no
    /// message or result.
    /// </summary>
    static class NotificationStep1
    {
        internal static void Run(ulong seed, string key, LicenseTarget target)
        {
            seed %= (ulong)ConstantPool.Int(418);
            if (seed < (ulong)ConstantPool.Int(419))
            {
                // The inner modulus uses index 269, well outside the 418 to 461 range the other
                // indices in this chain fall in.
                if (seed % (ulong)ConstantPool.Int(269) < (ulong)ConstantPool.Int(14))
                {
                    seed ^= (ulong)ConstantPool.Int(420);
                }

                int hash = (seed % (ulong)ConstantPool.Int(421)).ToString(StringPool.Get(11515)).GetHashCode();
                if ((((hash.ToString() + StringPool.Get(11397)).ToArray())).Count() < ConstantPool.Int(6))
                {
                    // Returning here means no later notification step runs for this call.
                    return;
                }
            }

            // Hands on the reduced seed to NotificationStep2.
            NotificationStep2.Run(seed, key, target);
        }
    }

    static class NotificationStep2
    {
        /// <summary>
        /// Second notification step; its seed has already been reduced by the first.
        /// </summary>
        internal static void Run(ulong seed, string key, LicenseTarget target)
        {
            seed %= (ulong)ConstantPool.Int(422);
            if (seed < (ulong)ConstantPool.Int(423))
            {
                if (seed % (ulong)ConstantPool.Int(424) < (ulong)ConstantPool.Int(34))
                {
                    seed ^= (ulong)ConstantPool.Int(425);
                }

                int hash = (seed % (ulong)ConstantPool.Int(426)).ToString(StringPool.Get(11404)).GetHashCode();
                if ((((hash.ToString() + StringPool.Get(11406)).ToArray())).Count() < ConstantPool.Int(6))
                {
                    // An early return here skips steps three onward.
                    return;
                }
            }

            // Continues to NotificationStep3.
            NotificationStep3.Run(seed, key, target);
        }
    }

    static class NotificationStep3
    {
        internal static void Run(ulong seed, string key, LicenseTarget target)
        {
            seed %= (ulong)ConstantPool.Int(427);
            if (seed < (ulong)ConstantPool.Int(428))
            {
                // The inner modulus uses index 190, outside this chain's main range.
                if (seed % (ulong)ConstantPool.Int(190) < (ulong)ConstantPool.Int(27))
                {
                    seed ^= (ulong)ConstantPool.Int(429);
                }

                int hash = (seed % (ulong)ConstantPool.Int(430)).ToString(StringPool.Get(11409)).GetHashCode();
                if ((((hash.ToString() + StringPool.Get(11423)).ToArray())).Count() < ConstantPool.Int(6))
                {
                    return;
                }
            }

            // Continues to NotificationStep4.
            NotificationStep4.Run(seed, key, target);
        }
    }

    static class NotificationStep4
    {
        internal static void Run(ulong seed, string key, LicenseTarget target)
        {
            seed %= (ulong)ConstantPool.Int(431);
            if (seed < (ulong)ConstantPool.Int(432))
            {
                // Threshold index 35, also used by ValidationStep14.
                if (seed % (ulong)ConstantPool.Int(433) < (ulong)ConstantPool.Int(35))
                {
                    seed ^= (ulong)ConstantPool.Int(434);
                }

                int hash = (seed % (ulong)ConstantPool.Int(435)).ToString(StringPool.Get(11426)).GetHashCode();
                if ((((hash.ToString() + StringPool.Get(11432)).ToArray())).Count() < ConstantPool.Int(6))
                {
                    return;
                }
            }

            // Continues to NotificationStep5.
            NotificationStep5.Run(seed, key, target);
        }
    }

    static class NotificationStep5
    {
        internal static void Run(ulong seed, string key, LicenseTarget target)
        {
            seed %= (ulong)ConstantPool.Int(436);
            if (seed < (ulong)ConstantPool.Int(437))
            {
                // Threshold index 34, also used by ValidationStep1 and NotificationStep2.
                if (seed % (ulong)ConstantPool.Int(438) < (ulong)ConstantPool.Int(34))
                {
                    seed ^= (ulong)ConstantPool.Int(439);
                }

                int hash = (seed % (ulong)ConstantPool.Int(440)).ToString(StringPool.Get(11443)).GetHashCode();
                if ((((hash.ToString() + StringPool.Get(11449)).ToArray())).Count() < ConstantPool.Int(6))
                {
                    return;
                }
            }

            // Continues to NotificationStep6.
            NotificationStep6.Run(seed, key, target);
        }
    }

    static class NotificationStep6
    {
        internal static void Run(ulong seed, string key, LicenseTarget target)
        {
            seed %= (ulong)ConstantPool.Int(441);
            if (seed < (ulong)ConstantPool.Int(442))
            {
                // Threshold index 4, the lowest threshold index in either chain.
                if (seed % (ulong)ConstantPool.Int(443) < (ulong)ConstantPool.Int(4))
                {
                    seed ^= (ulong)ConstantPool.Int(444);
                }

                int hash = (seed % (ulong)ConstantPool.Int(445)).ToString(StringPool.Get(11084)).GetHashCode();
                if ((((hash.ToString() + StringPool.Get(11082)).ToArray())).Count() < ConstantPool.Int(6))
                {
                    return;
                }
            }

            // Continues to NotificationStep7.
            NotificationStep7.Run(seed, key, target);
        }
    }

    static class NotificationStep7
    {
        internal static void Run(ulong seed, string key, LicenseTarget target)
        {
            seed %= (ulong)ConstantPool.Int(446);
            if (seed < (ulong)ConstantPool.Int(447))
            {
                // The inner modulus uses index 42, which NotificationStep10 also uses.
                if (seed % (ulong)ConstantPool.Int(42) < (ulong)ConstantPool.Int(13))
                {
                    seed ^= (ulong)ConstantPool.Int(448);
                }

                int hash = (seed % (ulong)ConstantPool.Int(449)).ToString(StringPool.Get(11101)).GetHashCode();
                if ((((hash.ToString() + StringPool.Get(11099)).ToArray())).Count() < ConstantPool.Int(6))
                {
                    return;
                }
            }

            // Continues to NotificationStep8.
            NotificationStep8.Run(seed, key, target);
        }
    }

    static class NotificationStep8
    {
        internal static void Run(ulong seed, string key, LicenseTarget target)
        {
            seed %= (ulong)ConstantPool.Int(450);
            if (seed < (ulong)ConstantPool.Int(451))
            {
                if (seed % (ulong)ConstantPool.Int(452) < (ulong)ConstantPool.Int(14))
                {
                    seed ^= (ulong)ConstantPool.Int(453);
                }

                // The hash residue uses index 188 instead of one next to this step's other
                // indices.
                int hash = (seed % (ulong)ConstantPool.Int(188)).ToString(StringPool.Get(11118)).GetHashCode();
                if ((((hash.ToString() + StringPool.Get(11124)).ToArray())).Count() < ConstantPool.Int(6))
                {
                    return;
                }
            }

            // Continues to NotificationStep9.
            NotificationStep9.Run(seed, key, target);
        }
    }

    static class NotificationStep9
    {
        internal static void Run(ulong seed, string key, LicenseTarget target)
        {
            seed %= (ulong)ConstantPool.Int(454);
            if (seed < (ulong)ConstantPool.Int(455))
            {
                if (seed % (ulong)ConstantPool.Int(456) < (ulong)ConstantPool.Int(13))
                {
                    seed ^= (ulong)ConstantPool.Int(457);
                }

                int hash = (seed % (ulong)ConstantPool.Int(458)).ToString(StringPool.Get(11135)).GetHashCode();
                // Suffix string index 11013, following a format index of 11135 just above.
                if ((((hash.ToString() + StringPool.Get(11013)).ToArray())).Count() < ConstantPool.Int(6))
                {
                    return;
                }
            }

            // Continues to NotificationStep10.
            NotificationStep10.Run(seed, key, target);
        }
    }

    static class NotificationStep10
    {
        internal static void Run(ulong seed, string key, LicenseTarget target)
        {
            seed %= (ulong)ConstantPool.Int(459);
            if (seed < (ulong)ConstantPool.Int(460))
            {
                // Same modulus index as NotificationStep7, but paired with threshold index 8.
                if (seed % (ulong)ConstantPool.Int(42) < (ulong)ConstantPool.Int(8))
                {
                    seed ^= (ulong)ConstantPool.Int(461);
                }

                // The hash residue uses index 135.
                int hash = (seed % (ulong)ConstantPool.Int(135)).ToString(StringPool.Get(11017)).GetHashCode();
                if ((((hash.ToString() + StringPool.Get(11031)).ToArray())).Count() < ConstantPool.Int(6))
                {
                    return;
                }
            }

            // Hands the seed on to NotificationStep11 unless the test above returned first.
            NotificationStep11.Run(seed, key, target);
        }
    }
}
