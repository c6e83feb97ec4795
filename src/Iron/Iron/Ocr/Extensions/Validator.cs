/*
 * Passes a number through a relay of static steps, from ValidationStep01 through ValidationStep29
 * and on to ValidationStep30. Each step reduces the number by a modulus read from NumberTable, may
 * XOR it with another table entry, then hashes a formatted remainder and either ends the relay or
 * hands the changed number to the next step. The text and state arguments are forwarded unchanged
 * by every step shown; only value changes on the way. Order matters because each step works on the
 * value left by the one before, so adding, removing or reordering a step changes every later
 * result.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Calling Run here runs the steps in order. Each step invokes the next itself, so no loop or
    /// caller decides how far the relay gets.
    /// </summary>
    internal static class ValidationStep01
    {
        /// <summary>
        /// Returns nothing. The outcome is either an early return that ends the relay at this step
        /// or a call into ValidationStep02 with the reduced value; text and state are neither read
        /// nor modified here.
        /// </summary>
        internal static void Run(ulong value, string text, ValidationState state)
        {
            // After this line value is below the table modulus; for example, 12345 with a modulus
            // of 1000 becomes 345. A zero modulus would make the % throw DivideByZeroException,
            // and the same holds for every later % in the file.
            value %= (ulong)(long)NumberTable.Get(396);
            // Only values under this second bound reach the hash test. Larger reduced values go
            // straight to the next step, so they can never end the relay here.
            if (value < (ulong)(long)NumberTable.Get(397))
            {
                // Selects residues of value by a third table entry; only those under the threshold
                // get the XOR. Because nothing here is random, the same incoming value always
                // takes the same branch.
                if (value % (ulong)(long)NumberTable.Get(398) < (ulong)(long)NumberTable.Get(36))
                {
                    // The XOR can push value above the modulus it was just reduced by. That is
                    // harmless, because the next step applies its own modulus first, and it is
                    // this XORed number that gets forwarded.
                    value ^= (ulong)NumberTable.Get(399);
                }
                // The remainder is formatted with a numeric format string from TextTable; an
                // invalid format string makes ToString throw FormatException. Only the hash code
                // of that text is kept, and on runtimes that randomize string hashing it can
                // differ from one process to the next.
                int hash = (value % (ulong)(long)NumberTable.Get(400)).ToString(TextTable.Get(54071)).GetHashCode();
                // The nested ToArray calls followed by Count just measure the length of the hash's
                // decimal text plus the suffix. The int text is 1 to 11 characters, from "0" to
                // "-2147483648", so the total is that plus the suffix length, compared against
                // entry 6.
                if (System.Linq.Enumerable.ToArray(System.Linq.Enumerable.ToArray(hash.ToString() + TextTable.Get(54069))).Count() < NumberTable.Get(6))
                {
                    // Returning here means no later step runs. The caller sees no difference,
                    // since Run is void and value is a local copy.
                    return;
                }
            }
            // Reached when the bound check fails or the length test passes. The reduced and
            // possibly XORed value is forwarded, not the number this step received.
            ValidationStep02.Run(value, text, state);
        }
    }
    /// <summary>
    /// Same shape as ValidationStep01 but with its own modulus, bound, divisor, mask, format and
    /// suffix entries. Its input is whatever ValidationStep01 forwarded.
    /// </summary>
    internal static class ValidationStep02
    {
        internal static void Run(ulong value, string text, ValidationState state)
        {
            // The incoming value is already below the previous step's modulus unless that step
            // XORed it, so this reduction changes it only when the number is at least this step's
            // modulus.
            value %= (ulong)(long)NumberTable.Get(401);
            if (value < (ulong)(long)NumberTable.Get(402))
            {
                // Uses entry 8 as the XOR threshold, as ValidationStep03, ValidationStep06 and
                // ValidationStep11 also do, so changing that entry shifts the branch in all four
                // steps at once.
                if (value % (ulong)(long)NumberTable.Get(192) < (ulong)(long)NumberTable.Get(8))
                {
                    value ^= (ulong)NumberTable.Get(403);
                }
                int hash = (value % (ulong)(long)NumberTable.Get(404)).ToString(TextTable.Get(54050)).GetHashCode();
                // The length test again compares against entry 6, which every step in this file
                // uses as its stop threshold. Changing that single entry changes how often the
                // whole relay ends early.
                if (System.Linq.Enumerable.ToArray(System.Linq.Enumerable.ToArray(hash.ToString() + TextTable.Get(54052))).Count() < NumberTable.Get(6))
                {
                    return;
                }
            }
            ValidationStep03.Run(value, text, state);
        }
    }
    internal static class ValidationStep03
    {
        internal static void Run(ulong value, string text, ValidationState state)
        {
            // Each step reads its modulus from a different entry, so a value that passed unchanged
            // through one step can still be cut down here.
            value %= (ulong)(long)NumberTable.Get(405);
            if (value < (ulong)(long)NumberTable.Get(406))
            {
                if (value % (ulong)(long)NumberTable.Get(407) < (ulong)(long)NumberTable.Get(8))
                {
                    value ^= (ulong)NumberTable.Get(408);
                }
                // The hash remainder uses entry 79, which is outside this step's own run of
                // consecutive entries. Renumbering the table must keep that entry in place for
                // this step.
                int hash = (value % (ulong)(long)NumberTable.Get(79)).ToString(TextTable.Get(54033)).GetHashCode();
                if (System.Linq.Enumerable.ToArray(System.Linq.Enumerable.ToArray(hash.ToString() + TextTable.Get(54043))).Count() < NumberTable.Get(6))
                {
                    return;
                }
            }
            ValidationStep04.Run(value, text, state);
        }
    }
    internal static class ValidationStep04
    {
        internal static void Run(ulong value, string text, ValidationState state)
        {
            // From here the pattern repeats exactly. What distinguishes each step is only which
            // table entries it reads, and the relay's result depends on all of them together.
            value %= (ulong)(long)NumberTable.Get(409);
            if (value < (ulong)(long)NumberTable.Get(410))
            {
                if (value % (ulong)(long)NumberTable.Get(411) < (ulong)(long)NumberTable.Get(15))
                {
                    value ^= (ulong)NumberTable.Get(412);
                }
                int hash = (value % (ulong)(long)NumberTable.Get(413)).ToString(TextTable.Get(54044)).GetHashCode();
                // The suffix only adds its length to the count. Its characters play no part in the
                // comparison, since only Count is used.
                if (System.Linq.Enumerable.ToArray(System.Linq.Enumerable.ToArray(hash.ToString() + TextTable.Get(54022))).Count() < NumberTable.Get(6))
                {
                    return;
                }
            }
            ValidationStep05.Run(value, text, state);
        }
    }
    /// <summary>
    /// Fifth step; it receives a value that has passed through four modulus reductions and up to
    /// four XORs.
    /// </summary>
    internal static class ValidationStep05
    {
        internal static void Run(ulong value, string text, ValidationState state)
        {
            value %= (ulong)(long)NumberTable.Get(414);
            if (value < (ulong)(long)NumberTable.Get(415))
            {
                if (value % (ulong)(long)NumberTable.Get(416) < (ulong)(long)NumberTable.Get(36))
                {
                    value ^= (ulong)NumberTable.Get(417);
                }
                // Reuses entry 97 for the hash remainder rather than a fresh consecutive entry.
                // Altering that entry affects only this step's stop decision among the steps
                // shown.
                int hash = (value % (ulong)(long)NumberTable.Get(97)).ToString(TextTable.Get(54031)).GetHashCode();
                if (System.Linq.Enumerable.ToArray(System.Linq.Enumerable.ToArray(hash.ToString() + TextTable.Get(54029))).Count() < NumberTable.Get(6))
                {
                    return;
                }
            }
            ValidationStep06.Run(value, text, state);
        }
    }
    internal static class ValidationStep06
    {
        internal static void Run(ulong value, string text, ValidationState state)
        {
            // A reduced value of zero still flows through normally: zero is below any positive
            // bound, and 0 % n is 0, so it reaches the hash test whenever the bound is above zero.
            value %= (ulong)(long)NumberTable.Get(418);
            if (value < (ulong)(long)NumberTable.Get(419))
            {
                if (value % (ulong)(long)NumberTable.Get(420) < (ulong)(long)NumberTable.Get(8))
                {
                    value ^= (ulong)NumberTable.Get(421);
                }
                // Entry 181 supplies the hash remainder here, so the formatted text and its hash
                // depend on it as well as on the format entry.
                int hash = (value % (ulong)(long)NumberTable.Get(181)).ToString(TextTable.Get(54266)).GetHashCode();
                if (System.Linq.Enumerable.ToArray(System.Linq.Enumerable.ToArray(hash.ToString() + TextTable.Get(54264))).Count() < NumberTable.Get(6))
                {
                    return;
                }
            }
            ValidationStep07.Run(value, text, state);
        }
    }
    internal static class ValidationStep07
    {
        internal static void Run(ulong value, string text, ValidationState state)
        {
            // Seventh step; its modulus and bound come from consecutive entries, like the
            // preceding steps.
            value %= (ulong)(long)NumberTable.Get(422);
            if (value < (ulong)(long)NumberTable.Get(423))
            {
                if (value % (ulong)(long)NumberTable.Get(424) < (ulong)(long)NumberTable.Get(15))
                {
                    // The mask comes from entry 100 instead of the next entry in this step's run,
                    // so any reordering of NumberTable has to keep that entry aligned with this
                    // step.
                    value ^= (ulong)NumberTable.Get(100);
                }
                int hash = (value % (ulong)(long)NumberTable.Get(425)).ToString(TextTable.Get(54245)).GetHashCode();
                if (System.Linq.Enumerable.ToArray(System.Linq.Enumerable.ToArray(hash.ToString() + TextTable.Get(54251))).Count() < NumberTable.Get(6))
                {
                    return;
                }
            }
            ValidationStep08.Run(value, text, state);
        }
    }
    internal static class ValidationStep08
    {
        internal static void Run(ulong value, string text, ValidationState state)
        {
            value %= (ulong)(long)NumberTable.Get(426);
            if (value < (ulong)(long)NumberTable.Get(427))
            {
                // Here the XOR threshold is entry 6, the same entry every step uses for the length
                // test. A change to it moves both decisions in this step together, and the same
                // holds in ValidationStep12, ValidationStep19, ValidationStep23 and
                // ValidationStep29.
                if (value % (ulong)(long)NumberTable.Get(428) < (ulong)(long)NumberTable.Get(6))
                {
                    value ^= (ulong)NumberTable.Get(429);
                }
                int hash = (value % (ulong)(long)NumberTable.Get(430)).ToString(TextTable.Get(54224)).GetHashCode();
                // This calls Enumerable.Count directly on the char array instead of chaining a
                // second ToArray. The result is the same length as in the other steps, so the stop
                // rule is unchanged.
                if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hash.ToString() + TextTable.Get(54230))) < NumberTable.Get(6))
                {
                    return;
                }
            }
            ValidationStep09.Run(value, text, state);
        }
    }
    internal static class ValidationStep09
    {
        internal static void Run(ulong value, string text, ValidationState state)
        {
            value %= (ulong)(long)NumberTable.Get(431);
            // The bound comes from entry 58, a low entry outside this step's own run. The divisor
            // and threshold also come from low entries, 80 and 62.
            if (value < (ulong)(long)NumberTable.Get(58))
            {
                if (value % (ulong)(long)NumberTable.Get(80) < (ulong)(long)NumberTable.Get(62))
                {
                    value ^= (ulong)NumberTable.Get(432);
                }
                // The hash is taken of the remainder by entry 433. Only the length of its decimal
                // text affects control flow, so two remainders whose hashes have the same number
                // of digits lead to the same decision.
                int hash = (value % (ulong)(long)NumberTable.Get(433)).ToString(TextTable.Get(54211)).GetHashCode();
                if (System.Linq.Enumerable.ToArray(System.Linq.Enumerable.ToArray(hash.ToString() + TextTable.Get(54213))).Count() < NumberTable.Get(6))
                {
                    return;
                }
            }
            ValidationStep10.Run(value, text, state);
        }
    }
    internal static class ValidationStep10
    {
        internal static void Run(ulong value, string text, ValidationState state)
        {
            value %= (ulong)(long)NumberTable.Get(434);
            // Values at or above this bound skip the XOR and the hash entirely, so they reach
            // ValidationStep11 with only the modulus applied.
            if (value < (ulong)(long)NumberTable.Get(435))
            {
                if (value % (ulong)(long)NumberTable.Get(436) < (ulong)(long)NumberTable.Get(14))
                {
                    value ^= (ulong)NumberTable.Get(437);
                }
                int hash = (value % (ulong)(long)NumberTable.Get(438)).ToString(TextTable.Get(54222)).GetHashCode();
                // Suffix entry 54192 is read for its length only; its characters play no part in
                // the comparison.
                if (System.Linq.Enumerable.ToArray(System.Linq.Enumerable.ToArray(hash.ToString() + TextTable.Get(54192))).Count() < NumberTable.Get(6))
                {
                    return;
                }
            }
            ValidationStep11.Run(value, text, state);
        }
    }
    internal static class ValidationStep11
    {
        /// <summary>
        /// Eleventh step; like the others, it neither reads nor changes text or state, and simply
        /// passes them on.
        /// </summary>
        internal static void Run(ulong value, string text, ValidationState state)
        {
            value %= (ulong)(long)NumberTable.Get(439);
            if (value < (ulong)(long)NumberTable.Get(440))
            {
                if (value % (ulong)(long)NumberTable.Get(441) < (ulong)(long)NumberTable.Get(8))
                {
                    value ^= (ulong)NumberTable.Get(442);
                }
                int hash = (value % (ulong)(long)NumberTable.Get(443)).ToString(TextTable.Get(54205)).GetHashCode();
                if (System.Linq.Enumerable.ToArray(System.Linq.Enumerable.ToArray(hash.ToString() + TextTable.Get(54183))).Count() < NumberTable.Get(6))
                {
                    return;
                }
            }
            ValidationStep12.Run(value, text, state);
        }
    }
    internal static class ValidationStep12
    {
        internal static void Run(ulong value, string text, ValidationState state)
        {
            value %= (ulong)(long)NumberTable.Get(444);
            if (value < (ulong)(long)NumberTable.Get(445))
            {
                // The divisor is entry 59 and the threshold is entry 6, so the XOR branch is taken
                // when value mod entry 59 falls below the same entry used for the stop test.
                if (value % (ulong)(long)NumberTable.Get(59) < (ulong)(long)NumberTable.Get(6))
                {
                    value ^= (ulong)NumberTable.Get(446);
                }
                // Entry 447 supplies the hash remainder here and again in ValidationStep29, so
                // editing it changes both steps' stop decisions.
                int hash = (value % (ulong)(long)NumberTable.Get(447)).ToString(TextTable.Get(54188)).GetHashCode();
                if (System.Linq.Enumerable.ToArray(System.Linq.Enumerable.ToArray(hash.ToString() + TextTable.Get(54162))).Count() < NumberTable.Get(6))
                {
                    return;
                }
            }
            ValidationStep13.Run(value, text, state);
        }
    }
    internal static class ValidationStep13
    {
        internal static void Run(ulong value, string text, ValidationState state)
        {
            // Thirteenth step; any stop in an earlier step means this line never runs for that
            // input.
            value %= (ulong)(long)NumberTable.Get(448);
            if (value < (ulong)(long)NumberTable.Get(449))
            {
                // Uses threshold entry 36, shared with ValidationStep01, ValidationStep05,
                // ValidationStep17 and ValidationStep20.
                if (value % (ulong)(long)NumberTable.Get(450) < (ulong)(long)NumberTable.Get(36))
                {
                    value ^= (ulong)NumberTable.Get(451);
                }
                int hash = (value % (ulong)(long)NumberTable.Get(452)).ToString(TextTable.Get(54174)).GetHashCode();
                if (System.Linq.Enumerable.ToArray(System.Linq.Enumerable.ToArray(hash.ToString() + TextTable.Get(54172))).Count() < NumberTable.Get(6))
                {
                    return;
                }
            }
            ValidationStep14.Run(value, text, state);
        }
    }
    internal static class ValidationStep14
    {
        internal static void Run(ulong value, string text, ValidationState state)
        {
            value %= (ulong)(long)NumberTable.Get(453);
            if (value < (ulong)(long)NumberTable.Get(454))
            {
                // Divisor entry 455 is also used by ValidationStep16, and threshold entry 107 is
                // shared with ValidationStep18, ValidationStep22 and ValidationStep25.
                if (value % (ulong)(long)NumberTable.Get(455) < (ulong)(long)NumberTable.Get(107))
                {
                    value ^= (ulong)NumberTable.Get(456);
                }
                int hash = (value % (ulong)(long)NumberTable.Get(457)).ToString(TextTable.Get(54152)).GetHashCode();
                if (System.Linq.Enumerable.ToArray(System.Linq.Enumerable.ToArray(hash.ToString() + TextTable.Get(54158))).Count() < NumberTable.Get(6))
                {
                    return;
                }
            }
            ValidationStep15.Run(value, text, state);
        }
    }
    internal static class ValidationStep15
    {
        internal static void Run(ulong value, string text, ValidationState state)
        {
            // The modulus and bound come from entries 458 and 459, continuing the consecutive run
            // used so far.
            value %= (ulong)(long)NumberTable.Get(458);
            if (value < (ulong)(long)NumberTable.Get(459))
            {
                if (value % (ulong)(long)NumberTable.Get(460) < (ulong)(long)NumberTable.Get(4))
                {
                    value ^= (ulong)NumberTable.Get(461);
                }
                // Entry 61 supplies the hash remainder, one of several low entries that individual
                // steps borrow.
                int hash = (value % (ulong)(long)NumberTable.Get(61)).ToString(TextTable.Get(53371)).GetHashCode();
                if (System.Linq.Enumerable.ToArray(System.Linq.Enumerable.ToArray(hash.ToString() + TextTable.Get(53369))).Count() < NumberTable.Get(6))
                {
                    return;
                }
            }
            ValidationStep16.Run(value, text, state);
        }
    }
    internal static class ValidationStep16
    {
        internal static void Run(ulong value, string text, ValidationState state)
        {
            value %= (ulong)(long)NumberTable.Get(462);
            if (value < (ulong)(long)NumberTable.Get(463))
            {
                // Same divisor entry, 455, as ValidationStep14, but with threshold entry 4, the
                // same as ValidationStep15. The XOR branch therefore depends on the same residue
                // as in step 14, tested against a different threshold.
                if (value % (ulong)(long)NumberTable.Get(455) < (ulong)(long)NumberTable.Get(4))
                {
                    value ^= (ulong)NumberTable.Get(464);
                }
                int hash = (value % (ulong)(long)NumberTable.Get(465)).ToString(TextTable.Get(53350)).GetHashCode();
                if (System.Linq.Enumerable.ToArray(System.Linq.Enumerable.ToArray(hash.ToString() + TextTable.Get(53348))).Count() < NumberTable.Get(6))
                {
                    return;
                }
            }
            ValidationStep17.Run(value, text, state);
        }
    }
    internal static class ValidationStep17
    {
        internal static void Run(ulong value, string text, ValidationState state)
        {
            value %= (ulong)(long)NumberTable.Get(466);
            if (value < (ulong)(long)NumberTable.Get(467))
            {
                if (value % (ulong)(long)NumberTable.Get(468) < (ulong)(long)NumberTable.Get(36))
                {
                    value ^= (ulong)NumberTable.Get(469);
                }
                // Entry 164 supplies the hash remainder, and the format string comes from
                // TextTable entry 53329.
                int hash = (value % (ulong)(long)NumberTable.Get(164)).ToString(TextTable.Get(53329)).GetHashCode();
                if (System.Linq.Enumerable.ToArray(System.Linq.Enumerable.ToArray(hash.ToString() + TextTable.Get(53339))).Count() < NumberTable.Get(6))
                {
                    return;
                }
            }
            ValidationStep18.Run(value, text, state);
        }
    }
    internal static class ValidationStep18
    {
        internal static void Run(ulong value, string text, ValidationState state)
        {
            value %= (ulong)(long)NumberTable.Get(470);
            if (value < (ulong)(long)NumberTable.Get(471))
            {
                // Threshold entry 107 again; with the same divisor residue, a larger threshold
                // would make the XOR branch more likely to be taken.
                if (value % (ulong)(long)NumberTable.Get(472) < (ulong)(long)NumberTable.Get(107))
                {
                    value ^= (ulong)NumberTable.Get(473);
                }
                int hash = (value % (ulong)(long)NumberTable.Get(474)).ToString(TextTable.Get(53312)).GetHashCode();
                if (System.Linq.Enumerable.ToArray(System.Linq.Enumerable.ToArray(hash.ToString() + TextTable.Get(53318))).Count() < NumberTable.Get(6))
                {
                    return;
                }
            }
            ValidationStep19.Run(value, text, state);
        }
    }
    internal static class ValidationStep19
    {
        internal static void Run(ulong value, string text, ValidationState state)
        {
            value %= (ulong)(long)NumberTable.Get(475);
            if (value < (ulong)(long)NumberTable.Get(476))
            {
                // The XOR threshold is entry 6 once more, tying this step's branch to the value
                // also used in its stop test.
                if (value % (ulong)(long)NumberTable.Get(477) < (ulong)(long)NumberTable.Get(6))
                {
                    value ^= (ulong)NumberTable.Get(478);
                }
                int hash = (value % (ulong)(long)NumberTable.Get(479)).ToString(TextTable.Get(53298)).GetHashCode();
                if (System.Linq.Enumerable.ToArray(System.Linq.Enumerable.ToArray(hash.ToString() + TextTable.Get(53296))).Count() < NumberTable.Get(6))
                {
                    return;
                }
            }
            ValidationStep20.Run(value, text, state);
        }
    }
    internal static class ValidationStep20
    {
        internal static void Run(ulong value, string text, ValidationState state)
        {
            value %= (ulong)(long)NumberTable.Get(480);
            if (value < (ulong)(long)NumberTable.Get(481))
            {
                // The divisor here is entry 24, a low entry, rather than one from this step's
                // consecutive run.
                if (value % (ulong)(long)NumberTable.Get(24) < (ulong)(long)NumberTable.Get(36))
                {
                    value ^= (ulong)NumberTable.Get(482);
                }
                int hash = (value % (ulong)(long)NumberTable.Get(483)).ToString(TextTable.Get(53309)).GetHashCode();
                if (System.Linq.Enumerable.ToArray(System.Linq.Enumerable.ToArray(hash.ToString() + TextTable.Get(53283))).Count() < NumberTable.Get(6))
                {
                    return;
                }
            }
            ValidationStep21.Run(value, text, state);
        }
    }
    internal static class ValidationStep21
    {
        internal static void Run(ulong value, string text, ValidationState state)
        {
            value %= (ulong)(long)NumberTable.Get(484);
            // Twenty-first step; the bound is entry 485, and values at or above it bypass both the
            // XOR and the stop test.
            if (value < (ulong)(long)NumberTable.Get(485))
            {
                if (value % (ulong)(long)NumberTable.Get(486) < (ulong)(long)NumberTable.Get(7))
                {
                    value ^= (ulong)NumberTable.Get(487);
                }
                // Entry 96 supplies the hash remainder for this step.
                int hash = (value % (ulong)(long)NumberTable.Get(96)).ToString(TextTable.Get(53295)).GetHashCode();
                if (System.Linq.Enumerable.ToArray(System.Linq.Enumerable.ToArray(hash.ToString() + TextTable.Get(53293))).Count() < NumberTable.Get(6))
                {
                    return;
                }
            }
            ValidationStep22.Run(value, text, state);
        }
    }
    internal static class ValidationStep22
    {
        internal static void Run(ulong value, string text, ValidationState state)
        {
            value %= (ulong)(long)NumberTable.Get(488);
            if (value < (ulong)(long)NumberTable.Get(489))
            {
                // Divisor entry 64 and threshold entry 107 decide whether mask entry 490 is
                // applied.
                if (value % (ulong)(long)NumberTable.Get(64) < (ulong)(long)NumberTable.Get(107))
                {
                    value ^= (ulong)NumberTable.Get(490);
                }
                int hash = (value % (ulong)(long)NumberTable.Get(491)).ToString(TextTable.Get(53274)).GetHashCode();
                if (System.Linq.Enumerable.ToArray(System.Linq.Enumerable.ToArray(hash.ToString() + TextTable.Get(53272))).Count() < NumberTable.Get(6))
                {
                    return;
                }
            }
            ValidationStep23.Run(value, text, state);
        }
    }
    internal static class ValidationStep23
    {
        internal static void Run(ulong value, string text, ValidationState state)
        {
            value %= (ulong)(long)NumberTable.Get(492);
            if (value < (ulong)(long)NumberTable.Get(493))
            {
                if (value % (ulong)(long)NumberTable.Get(494) < (ulong)(long)NumberTable.Get(6))
                {
                    value ^= (ulong)NumberTable.Get(495);
                }
                int hash = (value % (ulong)(long)NumberTable.Get(496)).ToString(TextTable.Get(53253)).GetHashCode();
                // If the format entry 53253 or the suffix entry 53259 resolves to text of a
                // different length or meaning, this step's stop decision can change even though
                // value is the same.
                if (System.Linq.Enumerable.ToArray(System.Linq.Enumerable.ToArray(hash.ToString() + TextTable.Get(53259))).Count() < NumberTable.Get(6))
                {
                    return;
                }
            }
            ValidationStep24.Run(value, text, state);
        }
    }
    internal static class ValidationStep24
    {
        internal static void Run(ulong value, string text, ValidationState state)
        {
            value %= (ulong)(long)NumberTable.Get(497);
            if (value < (ulong)(long)NumberTable.Get(498))
            {
                if (value % (ulong)(long)NumberTable.Get(499) < (ulong)(long)NumberTable.Get(15))
                {
                    value ^= (ulong)NumberTable.Get(500);
                }
                // Entry 235 supplies the hash remainder, so this step also borrows an entry from
                // outside its consecutive run.
                int hash = (value % (ulong)(long)NumberTable.Get(235)).ToString(TextTable.Get(53488)).GetHashCode();
                if (System.Linq.Enumerable.ToArray(System.Linq.Enumerable.ToArray(hash.ToString() + TextTable.Get(53494))).Count() < NumberTable.Get(6))
                {
                    return;
                }
            }
            ValidationStep25.Run(value, text, state);
        }
    }
    internal static class ValidationStep25
    {
        internal static void Run(ulong value, string text, ValidationState state)
        {
            value %= (ulong)(long)NumberTable.Get(501);
            // Twenty-fifth step; the bound from entry 502 decides whether the hash test runs at
            // all.
            if (value < (ulong)(long)NumberTable.Get(502))
            {
                if (value % (ulong)(long)NumberTable.Get(503) < (ulong)(long)NumberTable.Get(107))
                {
                    value ^= (ulong)NumberTable.Get(504);
                }
                int hash = (value % (ulong)(long)NumberTable.Get(505)).ToString(TextTable.Get(53474)).GetHashCode();
                if (System.Linq.Enumerable.ToArray(System.Linq.Enumerable.ToArray(hash.ToString() + TextTable.Get(53472))).Count() < NumberTable.Get(6))
                {
                    return;
                }
            }
            ValidationStep26.Run(value, text, state);
        }
    }
    internal static class ValidationStep26
    {
        internal static void Run(ulong value, string text, ValidationState state)
        {
            value %= (ulong)(long)NumberTable.Get(506);
            if (value < (ulong)(long)NumberTable.Get(507))
            {
                if (value % (ulong)(long)NumberTable.Get(508) < (ulong)(long)NumberTable.Get(7))
                {
                    value ^= (ulong)NumberTable.Get(509);
                }
                int hash = (value % (ulong)(long)NumberTable.Get(510)).ToString(TextTable.Get(53485)).GetHashCode();
                // Suffix entry 53459 adds its length to the hash text before the comparison with
                // entry 6.
                if (System.Linq.Enumerable.ToArray(System.Linq.Enumerable.ToArray(hash.ToString() + TextTable.Get(53459))).Count() < NumberTable.Get(6))
                {
                    return;
                }
            }
            ValidationStep27.Run(value, text, state);
        }
    }
    internal static class ValidationStep27
    {
        internal static void Run(ulong value, string text, ValidationState state)
        {
            value %= (ulong)(long)NumberTable.Get(511);
            if (value < (ulong)(long)NumberTable.Get(512))
            {
                // Uses threshold entry 62, as ValidationStep09 does.
                if (value % (ulong)(long)NumberTable.Get(513) < (ulong)(long)NumberTable.Get(62))
                {
                    value ^= (ulong)NumberTable.Get(514);
                }
                int hash = (value % (ulong)(long)NumberTable.Get(515)).ToString(TextTable.Get(53464)).GetHashCode();
                if (System.Linq.Enumerable.ToArray(System.Linq.Enumerable.ToArray(hash.ToString() + TextTable.Get(53442))).Count() < NumberTable.Get(6))
                {
                    return;
                }
            }
            ValidationStep28.Run(value, text, state);
        }
    }
    internal static class ValidationStep28
    {
        internal static void Run(ulong value, string text, ValidationState state)
        {
            value %= (ulong)(long)NumberTable.Get(516);
            if (value < (ulong)(long)NumberTable.Get(517))
            {
                if (value % (ulong)(long)NumberTable.Get(518) < (ulong)(long)NumberTable.Get(7))
                {
                    value ^= (ulong)NumberTable.Get(519);
                }
                // Entry 72 supplies the hash remainder for this step.
                int hash = (value % (ulong)(long)NumberTable.Get(72)).ToString(TextTable.Get(53455)).GetHashCode();
                if (System.Linq.Enumerable.ToArray(System.Linq.Enumerable.ToArray(hash.ToString() + TextTable.Get(53453))).Count() < NumberTable.Get(6))
                {
                    return;
                }
            }
            ValidationStep29.Run(value, text, state);
        }
    }
    /// <summary>
    /// Last step in this file; it either ends the relay or hands on to ValidationStep30, carrying
    /// the value left by all twenty-nine reductions and any XORs applied along the way.
    /// </summary>
    internal static class ValidationStep29
    {
        internal static void Run(ulong value, string text, ValidationState state)
        {
            value %= (ulong)(long)NumberTable.Get(520);
            if (value < (ulong)(long)NumberTable.Get(521))
            {
                if (value % (ulong)(long)NumberTable.Get(522) < (ulong)(long)NumberTable.Get(6))
                {
                    value ^= (ulong)NumberTable.Get(523);
                }
                // Shares hash-remainder entry 447 with ValidationStep12, so changing that entry
                // affects both steps.
                int hash = (value % (ulong)(long)NumberTable.Get(447)).ToString(TextTable.Get(53434)).GetHashCode();
                if (System.Linq.Enumerable.ToArray(System.Linq.Enumerable.ToArray(hash.ToString() + TextTable.Get(53432))).Count() < NumberTable.Get(6))
                {
                    return;
                }
            }
            // Hands the reduced value, the untouched text and the untouched state to
            // ValidationStep30.
            ValidationStep30.Run(value, text, state);
        }
    }
}
