/*
 * Pushes a ulong through thirty chained static steps, ChainStep01 to ChainStep30, and ChainStep30
 * ends by calling ueucdi.uvmmfz. Each step reduces the number modulo a value from ueuctc.gpdtll
 * and may XOR it with a looked-up mask. It then either stops or calls the next step. Whether it
 * stops depends on the character count of a hash of the number's formatted text, joined to a
 * string from ueuctb.gpdtli. The string and ueubza arguments go down the chain unchanged; only the
 * number is transformed. The steps keep no fields, so the direct calls alone fix the order, and
 * ChainStep01.Check is where the chain starts.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// First step of the chain. All its working state is the value parameter: the step reduces its
    /// own copy and forwards it.
    /// </summary>
    internal static class ChainStep01
    {
        /// <summary>
        /// Only value is computed on here. text and callback are not dereferenced, so a null in
        /// either passes through this step untouched and reaches the next one.
        /// </summary>
        internal static void Check(ulong value, string text, ueubza callback)
        {
            // The remainder keeps value below the looked-up modulus, so the threshold test sees a
            // bounded number. Integer remainder by zero throws DivideByZeroException, so each
            // looked-up modulus must be nonzero.
            value %= (ulong)ueuctc.gpdtll(352);

            // Only values under this threshold take part in the mask and hash test. Larger ones go
            // straight to the forward call with just the reduction applied.
            if (value < (ulong)ueuctc.gpdtll(353))
            {
                // A second remainder of value picks whether the mask is applied. The XOR can push
                // value back above the modulus just used, which is why each following step reduces
                // it again before testing.
                if (value % (ulong)ueuctc.gpdtll(93) < (ulong)ueuctc.gpdtll(16))
                    value ^= (ulong)ueuctc.gpdtll(354);
                // The hash is read-only: it is taken from a further remainder of value, formatted
                // with a looked-up format, and hashed, but value itself is not changed by it. On
                // runtimes that randomize string hashing, such as .NET Core, this number can
                // differ between processes for the same input.
                var hash = (value % (ulong)ueuctc.gpdtll(355)).ToString(ueuctb.gpdtli(63149)).GetHashCode();
                // int plus string concatenates, so ToArray gives the hash's decimal text followed
                // by the looked-up text. A hash of -123 gives four characters plus the appended
                // length. The hash part spans 1 character for 0 up to 11 for -2147483648, and the
                // step returns when the total is below gpdtll(7).
                if ((hash + ueuctb.gpdtli(63147)).ToArray().Count() < ueuctc.gpdtll(7))
                    return;
            }

            // Reached when value was at or above the threshold, or when the length test passed.
            // The value forwarded carries the reduction and any XOR.
            ChainStep02.Check(value, text, callback);
        }
    }
    internal static class ChainStep02
    {
        internal static void Check(ulong value, string text, ueubza callback)
        {
            // The input is already below step 01's modulus, or just above it after an XOR. If this
            // modulus exceeds the input, the remainder leaves value unchanged: for example, 37 %
            // 50 is 37.
            value %= (ulong)ueuctc.gpdtll(356);

            if (value < (ulong)ueuctc.gpdtll(357))
            {
                // The cut-off lookup gpdtll(40) recurs in steps 25 and 29, each time paired with
                // that step's own divisor and mask.
                if (value % (ulong)ueuctc.gpdtll(358) < (ulong)ueuctc.gpdtll(40))
                    value ^= (ulong)ueuctc.gpdtll(359);
                var hash = (value % (ulong)ueuctc.gpdtll(360)).ToString(ueuctb.gpdtli(63166)).GetHashCode();
                if ((hash + ueuctb.gpdtli(63160)).ToArray().Count() < ueuctc.gpdtll(7))
                    return;
            }

            ChainStep03.Check(value, text, callback);
        }
    }
    internal static class ChainStep03
    {
        internal static void Check(ulong value, string text, ueubza callback)
        {
            value %= (ulong)ueuctc.gpdtll(361);

            if (value < (ulong)ueuctc.gpdtll(362))
            {
                // Cut-off gpdtll(37) is also used by steps 11, 12, 16, 24 and 28, each with a
                // different divisor.
                if (value % (ulong)ueuctc.gpdtll(363) < (ulong)ueuctc.gpdtll(37))
                    value ^= (ulong)ueuctc.gpdtll(364);
                var hash = (value % (ulong)ueuctc.gpdtll(365)).ToString(ueuctb.gpdtli(63107)).GetHashCode();
                if ((hash + ueuctb.gpdtli(63113)).ToArray().Count() < ueuctc.gpdtll(7))
                    return;
            }

            ChainStep04.Check(value, text, callback);
        }
    }
    internal static class ChainStep04
    {
        internal static void Check(ulong value, string text, ueubza callback)
        {
            value %= (ulong)ueuctc.gpdtll(366);

            if (value < (ulong)ueuctc.gpdtll(367))
            {
                // Cut-off gpdtll(4) recurs in steps 26 and 27.
                if (value % (ulong)ueuctc.gpdtll(368) < (ulong)ueuctc.gpdtll(4))
                    value ^= (ulong)ueuctc.gpdtll(369);
                var hash = (value % (ulong)ueuctc.gpdtll(370)).ToString(ueuctb.gpdtli(63132)).GetHashCode();
                if ((hash + ueuctb.gpdtli(63134)).ToArray().Count() < ueuctc.gpdtll(7))
                    return;
            }

            // Forwards after four reductions. The threshold applies to the value as reduced by
            // this step only, not by the earlier ones.
            ChainStep05.Check(value, text, callback);
        }
    }
    internal static class ChainStep05
    {
        internal static void Check(ulong value, string text, ueubza callback)
        {
            value %= (ulong)ueuctc.gpdtll(371);

            if (value < (ulong)ueuctc.gpdtll(372))
            {
                // The divisor gpdtll(373) is shared with step 08, which pairs it with cut-off
                // gpdtll(8) rather than gpdtll(10). For the same remainder, one step can apply its
                // mask while the other does not.
                if (value % (ulong)ueuctc.gpdtll(373) < (ulong)ueuctc.gpdtll(10))
                    value ^= (ulong)ueuctc.gpdtll(374);
                var hash = (value % (ulong)ueuctc.gpdtll(375)).ToString(ueuctb.gpdtli(63329)).GetHashCode();
                if ((hash + ueuctb.gpdtli(63331)).ToArray().Count() < ueuctc.gpdtll(7))
                    return;
            }

            ChainStep06.Check(value, text, callback);
        }
    }
    internal static class ChainStep06
    {
        internal static void Check(ulong value, string text, ueubza callback)
        {
            value %= (ulong)ueuctc.gpdtll(376);

            if (value < (ulong)ueuctc.gpdtll(377))
            {
                if (value % (ulong)ueuctc.gpdtll(378) < (ulong)ueuctc.gpdtll(15))
                    value ^= (ulong)ueuctc.gpdtll(379);
                // Since value % m is below m, the formatted number never has more digits than m -
                // 1. The format lookup still decides the final text, and so the length of what is
                // hashed.
                var hash = (value % (ulong)ueuctc.gpdtll(91)).ToString(ueuctb.gpdtli(63350)).GetHashCode();
                if ((hash + ueuctb.gpdtli(63344)).ToArray().Count() < ueuctc.gpdtll(7))
                    return;
            }

            // Any early return in steps 01 to 06 means this call never happens, so step 07 only
            // sees values that passed every earlier length test or skipped it by exceeding a
            // threshold.
            ChainStep07.Check(value, text, callback);
        }
    }
    internal static class ChainStep07
    {
        internal static void Check(ulong value, string text, ueubza callback)
        {
            value %= (ulong)ueuctc.gpdtll(380);

            if (value < (ulong)ueuctc.gpdtll(381))
            {
                // Same cut-off lookup gpdtll(10) as step 05, with its own divisor and mask.
                if (value % (ulong)ueuctc.gpdtll(382) < (ulong)ueuctc.gpdtll(10))
                    value ^= (ulong)ueuctc.gpdtll(383);
                var hash = (value % (ulong)ueuctc.gpdtll(384)).ToString(ueuctb.gpdtli(63355)).GetHashCode();
                if ((hash + ueuctb.gpdtli(63301)).ToArray().Count() < ueuctc.gpdtll(7))
                    return;
            }

            ChainStep08.Check(value, text, callback);
        }
    }
    internal static class ChainStep08
    {
        internal static void Check(ulong value, string text, ueubza callback)
        {
            value %= (ulong)ueuctc.gpdtll(385);

            if (value < (ulong)ueuctc.gpdtll(386))
            {
                // Reuses step 05's divisor lookup with a different cut-off and mask, so the two
                // steps bucket by the same divisor.
                if (value % (ulong)ueuctc.gpdtll(373) < (ulong)ueuctc.gpdtll(8))
                    value ^= (ulong)ueuctc.gpdtll(387);
                var hash = (value % (ulong)ueuctc.gpdtll(388)).ToString(ueuctb.gpdtli(63305)).GetHashCode();
                if ((hash + ueuctb.gpdtli(63307)).ToArray().Count() < ueuctc.gpdtll(7))
                    return;
            }

            ChainStep09.Check(value, text, callback);
        }
    }
    internal static class ChainStep09
    {
        internal static void Check(ulong value, string text, ueubza callback)
        {
            value %= (ulong)ueuctc.gpdtll(389);

            if (value < (ulong)ueuctc.gpdtll(390))
            {
                // This cut-off reads gpdtll(7), the same value the length test compares against.
                // Steps 10, 19, 23 and 30 use it the same way.
                if (value % (ulong)ueuctc.gpdtll(391) < (ulong)ueuctc.gpdtll(7))
                    value ^= (ulong)ueuctc.gpdtll(392);
                var hash = (value % (ulong)ueuctc.gpdtll(393)).ToString(ueuctb.gpdtli(63325)).GetHashCode();
                if ((hash + ueuctb.gpdtli(63327)).ToArray().Count() < ueuctc.gpdtll(7))
                    return;
            }

            ChainStep10.Check(value, text, callback);
        }
    }
    internal static class ChainStep10
    {
        internal static void Check(ulong value, string text, ueubza callback)
        {
            value %= (ulong)ueuctc.gpdtll(394);

            if (value < (ulong)ueuctc.gpdtll(395))
            {
                if (value % (ulong)ueuctc.gpdtll(396) < (ulong)ueuctc.gpdtll(7))
                    value ^= (ulong)ueuctc.gpdtll(397);
                var hash = (value % (ulong)ueuctc.gpdtll(398)).ToString(ueuctb.gpdtli(63266)).GetHashCode();
                // Joined text and hash format come from this step's own gpdtli entries. The length
                // compared against gpdtll(7) therefore differs from step to step even for the same
                // hash.
                if ((hash + ueuctb.gpdtli(63276)).ToArray().Count() < ueuctc.gpdtll(7))
                    return;
            }

            ChainStep11.Check(value, text, callback);
        }
    }
    internal static class ChainStep11
    {
        internal static void Check(ulong value, string text, ueubza callback)
        {
            value %= (ulong)ueuctc.gpdtll(399);

            if (value < (ulong)ueuctc.gpdtll(400))
            {
                if (value % (ulong)ueuctc.gpdtll(401) < (ulong)ueuctc.gpdtll(37))
                    value ^= (ulong)ueuctc.gpdtll(402);
                var hash = (value % (ulong)ueuctc.gpdtll(403)).ToString(ueuctb.gpdtli(63280)).GetHashCode();
                // An early exit here leaves steps 12 to 30 and the final call unreached.
                if ((hash + ueuctb.gpdtli(63282)).ToArray().Count() < ueuctc.gpdtll(7))
                    return;
            }

            ChainStep12.Check(value, text, callback);
        }
    }
    internal static class ChainStep12
    {
        internal static void Check(ulong value, string text, ueubza callback)
        {
            value %= (ulong)ueuctc.gpdtll(404);

            if (value < (ulong)ueuctc.gpdtll(405))
            {
                if (value % (ulong)ueuctc.gpdtll(406) < (ulong)ueuctc.gpdtll(37))
                    value ^= (ulong)ueuctc.gpdtll(407);
                var hash = (value % (ulong)ueuctc.gpdtll(408)).ToString(ueuctb.gpdtli(63237)).GetHashCode();
                // The suffix added to the hash text changes the total length only by its own
                // length, so it shifts the point at which the early return starts.
                if ((hash + ueuctb.gpdtli(63235)).ToArray().Count() < ueuctc.gpdtll(7))
                    return;
            }

            ChainStep13.Check(value, text, callback);
        }
    }
    internal static class ChainStep13
    {
        internal static void Check(ulong value, string text, ueubza callback)
        {
            value %= (ulong)ueuctc.gpdtll(409);

            if (value < (ulong)ueuctc.gpdtll(410))
            {
                // Cut-off gpdtll(9) is shared with steps 14, 17 and 22. This step pairs it with
                // divisor gpdtll(200).
                if (value % (ulong)ueuctc.gpdtll(200) < (ulong)ueuctc.gpdtll(9))
                    value ^= (ulong)ueuctc.gpdtll(411);
                var hash = (value % (ulong)ueuctc.gpdtll(412)).ToString(ueuctb.gpdtli(63242)).GetHashCode();
                if ((hash + ueuctb.gpdtli(63248)).ToArray().Count() < ueuctc.gpdtll(7))
                    return;
            }

            ChainStep14.Check(value, text, callback);
        }
    }
    internal static class ChainStep14
    {
        internal static void Check(ulong value, string text, ueubza callback)
        {
            value %= (ulong)ueuctc.gpdtll(413);

            if (value < (ulong)ueuctc.gpdtll(414))
            {
                if (value % (ulong)ueuctc.gpdtll(415) < (ulong)ueuctc.gpdtll(9))
                    value ^= (ulong)ueuctc.gpdtll(416);
                // The hash modulus here comes from gpdtll(89), well outside this step's run of
                // lookups. Steps 06, 16, 17, 26 and 28 do the same with 91, 107, 189, 72 and 172.
                var hash = (value % (ulong)ueuctc.gpdtll(89)).ToString(ueuctb.gpdtli(63259)).GetHashCode();
                if ((hash + ueuctb.gpdtli(63457)).ToArray().Count() < ueuctc.gpdtll(7))
                    return;
            }

            ChainStep15.Check(value, text, callback);
        }
    }
    internal static class ChainStep15
    {
        internal static void Check(ulong value, string text, ueubza callback)
        {
            value %= (ulong)ueuctc.gpdtll(417);

            if (value < (ulong)ueuctc.gpdtll(418))
            {
                // Cut-off gpdtll(16) matches steps 01 and 18.
                if (value % (ulong)ueuctc.gpdtll(419) < (ulong)ueuctc.gpdtll(16))
                    value ^= (ulong)ueuctc.gpdtll(420);
                var hash = (value % (ulong)ueuctc.gpdtll(421)).ToString(ueuctb.gpdtli(63476)).GetHashCode();
                if ((hash + ueuctb.gpdtli(63474)).ToArray().Count() < ueuctc.gpdtll(7))
                    return;
            }

            ChainStep16.Check(value, text, callback);
        }
    }
    internal static class ChainStep16
    {
        internal static void Check(ulong value, string text, ueubza callback)
        {
            value %= (ulong)ueuctc.gpdtll(422);

            if (value < (ulong)ueuctc.gpdtll(423))
            {
                if (value % (ulong)ueuctc.gpdtll(424) < (ulong)ueuctc.gpdtll(37))
                    value ^= (ulong)ueuctc.gpdtll(425);
                var hash = (value % (ulong)ueuctc.gpdtll(107)).ToString(ueuctb.gpdtli(63429)).GetHashCode();
                if ((hash + ueuctb.gpdtli(63431)).ToArray().Count() < ueuctc.gpdtll(7))
                    return;
            }

            // The value passed on has been reduced sixteen times. Each XOR may have raised it
            // between reductions, so it is not guaranteed to be below any single modulus except
            // this step's, unless this step XORed it.
            ChainStep17.Check(value, text, callback);
        }
    }
    internal static class ChainStep17
    {
        internal static void Check(ulong value, string text, ueubza callback)
        {
            value %= (ulong)ueuctc.gpdtll(426);

            if (value < (ulong)ueuctc.gpdtll(427))
            {
                if (value % (ulong)ueuctc.gpdtll(428) < (ulong)ueuctc.gpdtll(9))
                    value ^= (ulong)ueuctc.gpdtll(429);
                var hash = (value % (ulong)ueuctc.gpdtll(189)).ToString(ueuctb.gpdtli(63434)).GetHashCode();
                if ((hash + ueuctb.gpdtli(63444)).ToArray().Count() < ueuctc.gpdtll(7))
                    return;
            }

            ChainStep18.Check(value, text, callback);
        }
    }
    internal static class ChainStep18
    {
        internal static void Check(ulong value, string text, ueubza callback)
        {
            value %= (ulong)ueuctc.gpdtll(430);

            if (value < (ulong)ueuctc.gpdtll(431))
            {
                // The XOR mask comes from gpdtll(111) rather than from the next index in this
                // step's run.
                if (value % (ulong)ueuctc.gpdtll(432) < (ulong)ueuctc.gpdtll(16))
                    value ^= (ulong)ueuctc.gpdtll(111);
                var hash = (value % (ulong)ueuctc.gpdtll(433)).ToString(ueuctb.gpdtli(63455)).GetHashCode();
                if ((hash + ueuctb.gpdtli(63449)).ToArray().Count() < ueuctc.gpdtll(7))
                    return;
            }

            ChainStep19.Check(value, text, callback);
        }
    }
    internal static class ChainStep19
    {
        internal static void Check(ulong value, string text, ueubza callback)
        {
            value %= (ulong)ueuctc.gpdtll(434);

            if (value < (ulong)ueuctc.gpdtll(435))
            {
                if (value % (ulong)ueuctc.gpdtll(436) < (ulong)ueuctc.gpdtll(7))
                    value ^= (ulong)ueuctc.gpdtll(437);
                var hash = (value % (ulong)ueuctc.gpdtll(438)).ToString(ueuctb.gpdtli(63404)).GetHashCode();
                if ((hash + ueuctb.gpdtli(63406)).ToArray().Count() < ueuctc.gpdtll(7))
                    return;
            }

            ChainStep20.Check(value, text, callback);
        }
    }
    internal static class ChainStep20
    {
        internal static void Check(ulong value, string text, ueubza callback)
        {
            value %= (ulong)ueuctc.gpdtll(439);

            // Threshold gpdtll(64) and divisor gpdtll(90) come from low indexes, and cut-off
            // gpdtll(39) appears in no other step.
            if (value < (ulong)ueuctc.gpdtll(64))
            {
                if (value % (ulong)ueuctc.gpdtll(90) < (ulong)ueuctc.gpdtll(39))
                    value ^= (ulong)ueuctc.gpdtll(440);
                var hash = (value % (ulong)ueuctc.gpdtll(441)).ToString(ueuctb.gpdtli(63409)).GetHashCode();
                if ((hash + ueuctb.gpdtli(63423)).ToArray().Count() < ueuctc.gpdtll(7))
                    return;
            }

            ChainStep21.Check(value, text, callback);
        }
    }
    internal static class ChainStep21
    {
        internal static void Check(ulong value, string text, ueubza callback)
        {
            value %= (ulong)ueuctc.gpdtll(442);

            if (value < (ulong)ueuctc.gpdtll(443))
            {
                // Cut-off gpdtll(15) is shared only with step 06.
                if (value % (ulong)ueuctc.gpdtll(444) < (ulong)ueuctc.gpdtll(15))
                    value ^= (ulong)ueuctc.gpdtll(445);
                var hash = (value % (ulong)ueuctc.gpdtll(446)).ToString(ueuctb.gpdtli(63362)).GetHashCode();
                if ((hash + ueuctb.gpdtli(63372)).ToArray().Count() < ueuctc.gpdtll(7))
                    return;
            }

            ChainStep22.Check(value, text, callback);
        }
    }
    internal static class ChainStep22
    {
        internal static void Check(ulong value, string text, ueubza callback)
        {
            value %= (ulong)ueuctc.gpdtll(447);

            if (value < (ulong)ueuctc.gpdtll(448))
            {
                if (value % (ulong)ueuctc.gpdtll(449) < (ulong)ueuctc.gpdtll(9))
                    value ^= (ulong)ueuctc.gpdtll(450);
                var hash = (value % (ulong)ueuctc.gpdtll(451)).ToString(ueuctb.gpdtli(63383)).GetHashCode();
                if ((hash + ueuctb.gpdtli(63377)).ToArray().Count() < ueuctc.gpdtll(7))
                    return;
            }

            ChainStep23.Check(value, text, callback);
        }
    }
    internal static class ChainStep23
    {
        internal static void Check(ulong value, string text, ueubza callback)
        {
            value %= (ulong)ueuctc.gpdtll(452);

            if (value < (ulong)ueuctc.gpdtll(453))
            {
                if (value % (ulong)ueuctc.gpdtll(65) < (ulong)ueuctc.gpdtll(7))
                    value ^= (ulong)ueuctc.gpdtll(454);
                // Format and suffix here are read from gpdtli entries near 59492, a different
                // range from the earlier steps' entries near 63100 to 63480. Steps 24 to 30
                // continue in that lower range.
                var hash = (value % (ulong)ueuctc.gpdtll(455)).ToString(ueuctb.gpdtli(59492)).GetHashCode();
                if ((hash + ueuctb.gpdtli(59494)).ToArray().Count() < ueuctc.gpdtll(7))
                    return;
            }

            ChainStep24.Check(value, text, callback);
        }
    }
    internal static class ChainStep24
    {
        internal static void Check(ulong value, string text, ueubza callback)
        {
            value %= (ulong)ueuctc.gpdtll(456);

            if (value < (ulong)ueuctc.gpdtll(457))
            {
                if (value % (ulong)ueuctc.gpdtll(458) < (ulong)ueuctc.gpdtll(37))
                    value ^= (ulong)ueuctc.gpdtll(459);
                var hash = (value % (ulong)ueuctc.gpdtll(460)).ToString(ueuctb.gpdtli(59498)).GetHashCode();
                if ((hash + ueuctb.gpdtli(59508)).ToArray().Count() < ueuctc.gpdtll(7))
                    return;
            }

            ChainStep25.Check(value, text, callback);
        }
    }
    internal static class ChainStep25
    {
        internal static void Check(ulong value, string text, ueubza callback)
        {
            value %= (ulong)ueuctc.gpdtll(461);

            if (value < (ulong)ueuctc.gpdtll(462))
            {
                // Divisor lookup gpdtll(463) is reused by step 27 with cut-off gpdtll(4) in place
                // of gpdtll(40).
                if (value % (ulong)ueuctc.gpdtll(463) < (ulong)ueuctc.gpdtll(40))
                    value ^= (ulong)ueuctc.gpdtll(464);
                var hash = (value % (ulong)ueuctc.gpdtll(465)).ToString(ueuctb.gpdtli(59512)).GetHashCode();
                if ((hash + ueuctb.gpdtli(59514)).ToArray().Count() < ueuctc.gpdtll(7))
                    return;
            }

            ChainStep26.Check(value, text, callback);
        }
    }
    internal static class ChainStep26
    {
        internal static void Check(ulong value, string text, ueubza callback)
        {
            value %= (ulong)ueuctc.gpdtll(466);

            if (value < (ulong)ueuctc.gpdtll(467))
            {
                if (value % (ulong)ueuctc.gpdtll(468) < (ulong)ueuctc.gpdtll(4))
                    value ^= (ulong)ueuctc.gpdtll(469);
                var hash = (value % (ulong)ueuctc.gpdtll(72)).ToString(ueuctb.gpdtli(59469)).GetHashCode();
                if ((hash + ueuctb.gpdtli(59471)).ToArray().Count() < ueuctc.gpdtll(7))
                    return;
            }

            ChainStep27.Check(value, text, callback);
        }
    }
    internal static class ChainStep27
    {
        internal static void Check(ulong value, string text, ueubza callback)
        {
            value %= (ulong)ueuctc.gpdtll(470);

            if (value < (ulong)ueuctc.gpdtll(471))
            {
                // Same divisor as step 25 but a different cut-off and mask, so a given remainder
                // can trigger the XOR in one of the two steps and not the other.
                if (value % (ulong)ueuctc.gpdtll(463) < (ulong)ueuctc.gpdtll(4))
                    value ^= (ulong)ueuctc.gpdtll(472);
                var hash = (value % (ulong)ueuctc.gpdtll(473)).ToString(ueuctb.gpdtli(59474)).GetHashCode();
                if ((hash + ueuctb.gpdtli(59484)).ToArray().Count() < ueuctc.gpdtll(7))
                    return;
            }

            ChainStep28.Check(value, text, callback);
        }
    }
    internal static class ChainStep28
    {
        internal static void Check(ulong value, string text, ueubza callback)
        {
            value %= (ulong)ueuctc.gpdtll(474);

            if (value < (ulong)ueuctc.gpdtll(475))
            {
                if (value % (ulong)ueuctc.gpdtll(476) < (ulong)ueuctc.gpdtll(37))
                    value ^= (ulong)ueuctc.gpdtll(477);
                var hash = (value % (ulong)ueuctc.gpdtll(172)).ToString(ueuctb.gpdtli(59431)).GetHashCode();
                if ((hash + ueuctb.gpdtli(59437)).ToArray().Count() < ueuctc.gpdtll(7))
                    return;
            }

            // Reached only if steps 01 to 28 all forwarded; any return among them ends the chain
            // before this point.
            ChainStep29.Check(value, text, callback);
        }
    }
    internal static class ChainStep29
    {
        internal static void Check(ulong value, string text, ueubza callback)
        {
            value %= (ulong)ueuctc.gpdtll(478);

            if (value < (ulong)ueuctc.gpdtll(479))
            {
                if (value % (ulong)ueuctc.gpdtll(480) < (ulong)ueuctc.gpdtll(40))
                    value ^= (ulong)ueuctc.gpdtll(481);
                var hash = (value % (ulong)ueuctc.gpdtll(482)).ToString(ueuctb.gpdtli(59440)).GetHashCode();
                if ((hash + ueuctb.gpdtli(59442)).ToArray().Count() < ueuctc.gpdtll(7))
                    return;
            }

            ChainStep30.Check(value, text, callback);
        }
    }
    internal static class ChainStep30
    {
        internal static void Check(ulong value, string text, ueubza callback)
        {
            value %= (ulong)ueuctc.gpdtll(483);

            if (value < (ulong)ueuctc.gpdtll(484))
            {
                // Last mask decision. After it, value is not reduced again before the final call,
                // so an XOR here can hand ueucdi.uvmmfz a number above this step's modulus.
                if (value % (ulong)ueuctc.gpdtll(485) < (ulong)ueuctc.gpdtll(7))
                    value ^= (ulong)ueuctc.gpdtll(486);
                var hash = (value % (ulong)ueuctc.gpdtll(487)).ToString(ueuctb.gpdtli(59398)).GetHashCode();
                if ((hash + ueuctb.gpdtli(59392)).ToArray().Count() < ueuctc.gpdtll(7))
                    return;
            }

            // The only exit from the chain that does not return early: ueucdi.uvmmfz receives the
            // value from all thirty steps together with the original text and callback.
            ueucdi.uvmmfz(value, text, callback);
        }
    }
}
