/*
 * Twenty-five static classes form a fixed chain in which each Run method narrows a 64-bit value
 * and may settle the outcome itself; otherwise it passes the value to the next stage, and the last
 * stage hands off to lnaast.kdcapt. Every stage first takes the remainder of the value by a
 * divisor read from lnabdo.iciglu. Only when that remainder falls under a second looked-up bound
 * does the stage consider finishing early. An early finish needs a string built from a hash of the
 * value to be short enough; the stage then writes a formatted string into result and returns a
 * flag taken from lookup entry 0. The value passed forward is the reduced and possibly XORed one,
 * so each stage works on the output of all earlier stages, while text and context are not read by
 * any stage and reach lnaast.kdcapt as given.
 */
namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// CheckStage01 receives whatever value its caller supplies, whereas every later stage shown is
    /// called with a value already reduced upstream. Entering the chain at a later stage would skip
    /// the reductions of the stages before it.
    /// </summary>
    internal static class CheckStage01
    {
        /// <summary>
        /// On every path, result is assigned either by the format on the early exit or through the
        /// callee's own out parameter. Callers can therefore read it whatever flag comes back.
        /// </summary>
        internal static bool Run(System.UInt64 value, string text, Iron.Ocr.Extensions.lnaalw context, out string result)
        {
            // The unsigned remainder keeps value strictly below the looked-up divisor. A divisor
            // of zero would throw DivideByZeroException here, before any check runs. Input equal
            // to the divisor becomes 0, the same as input 0.
            value = value % (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(687);
            // Only remainders under this second bound can end the chain here. Any other value
            // falls through to CheckStage02 in its reduced form. Input 0 stays 0 after the
            // reduction, so it passes any positive bound.
            if (value < (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(688))
            {
                // The XOR runs only when a further remainder of value lies under a small bound. It
                // changes value for the hash below, for the formatted result and for every later
                // stage. With a positive bound, a value of 0 passes this gate and becomes exactly
                // the XOR constant.
                if (value % (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(24) < (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(4)) value = value ^ (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(689);
                // The remainder is formatted with a format string from lnabdn.iciglr, then hashed
                // with string.GetHashCode. The runtime does not promise that hash is stable across
                // processes or runtime versions, so the same input may take a different branch on
                // another run.
                System.Int32 hash = (value % (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(428)).ToString(lnabdn.iciglr(47408)).GetHashCode();
                // Counting the characters of the array gives the concatenated string's Length.
                // Int32.ToString yields 1 to 11 characters with a one-character minus sign: 0
                // gives "0", and -2147483648 gives 11 characters. The test is therefore on the
                // hash's printed length plus the fixed suffix, against lookup entry 6.
                if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(string.Concat(hash.ToString(), lnabdn.iciglr(47414)))) < Iron.Ocr.Extensions.lnabdo.iciglu(6))
                {
                    // The text embeds value as it stands after the reduction and the optional XOR,
                    // not the caller's input. string.Format throws FormatException if the
                    // looked-up format refers to an argument index above zero.
                    result = string.Format(lnabdn.iciglr(47421), value);
                    result.Substring(Iron.Ocr.Extensions.lnabdo.iciglu(0), (System.Int32)(result.Length - Iron.Ocr.Extensions.lnabdo.iciglu(1)));
                    // Early exits in every stage derive their flag from lookup entry 0, so
                    // changing that entry changes the returned flag of all 25 stages together.
                    return Iron.Ocr.Extensions.lnabdo.iciglu(0) != 0;
                }
            }
            // Falling through forwards the narrowed value. CheckStage02 sees the caller's original
            // number only when the reduction left it unchanged and the XOR gate did not fire.
            return Iron.Ocr.Extensions.CheckStage02.Run(value, text, context, out result);
        }
    }
    /// <summary>
    /// The second link's input is already below CheckStage01's divisor. Its own reduction therefore
    /// changes the value only when that input is at least this stage's divisor.
    /// </summary>
    internal static class CheckStage02
    {
        internal static bool Run(System.UInt64 value, string text, Iron.Ocr.Extensions.lnaalw context, out string result)
        {
            // This remainder uses lookup entry 690, so the value leaving this line is bounded by
            // both this divisor and the previous stage's.
            value = value % (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(690);
            if (value < (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(691))
            {
                // The XOR gate here pairs divisor entry 692 with bound entry 8; the gate, hash and
                // format steps otherwise follow CheckStage01's pattern.
                if (value % (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(692) < (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(8)) value = value ^ (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(693);
                System.Int32 hash = (value % (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(694)).ToString(lnabdn.iciglr(47570)).GetHashCode();
                // The suffix from string entry 47576 is appended before counting. A longer suffix
                // leaves fewer characters for the hash digits under the limit from entry 6.
                if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(string.Concat(hash.ToString(), lnabdn.iciglr(47576)))) < Iron.Ocr.Extensions.lnabdo.iciglu(6))
                {
                    result = string.Format(lnabdn.iciglr(47583), value);
                    result.Substring(Iron.Ocr.Extensions.lnabdo.iciglu(0), (System.Int32)(result.Length - Iron.Ocr.Extensions.lnabdo.iciglu(1)));
                    return Iron.Ocr.Extensions.lnabdo.iciglu(0) != 0;
                }
            }
            // Hands the value to CheckStage03 as it stands after this stage's reduction and
            // optional XOR.
            return Iron.Ocr.Extensions.CheckStage03.Run(value, text, context, out result);
        }
    }
    internal static class CheckStage03
    {
        /// <summary>
        /// Every stage has the same signature, which lets each one forward its arguments and out
        /// parameter to the next without conversion.
        /// </summary>
        internal static bool Run(System.UInt64 value, string text, Iron.Ocr.Extensions.lnaalw context, out string result)
        {
            // Reduction by entry 695; the remainder is at most that divisor minus one.
            value = value % (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(695);
            if (value < (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(696))
            {
                // The gate reuses bound entry 4, the same bound as CheckStage01 and several later
                // stages. Altering that entry shifts which values get XORed in all of them.
                if (value % (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(697) < (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(4)) value = value ^ (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(698);
                // UInt64.ToString with a format uses the current culture's number format, so the
                // string being hashed can differ between cultures for the same remainder.
                System.Int32 hash = (value % (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(699)).ToString(lnabdn.iciglr(47604)).GetHashCode();
                // Int32.ToString also uses the current culture's negative sign. A negative hash
                // can therefore print with a different length under another culture, which changes
                // whether this limit is met.
                if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(string.Concat(hash.ToString(), lnabdn.iciglr(47610)))) < Iron.Ocr.Extensions.lnabdo.iciglu(6))
                {
                    result = string.Format(lnabdn.iciglr(47488), value);
                    result.Substring(Iron.Ocr.Extensions.lnabdo.iciglu(0), (System.Int32)(result.Length - Iron.Ocr.Extensions.lnabdo.iciglu(1)));
                    return Iron.Ocr.Extensions.lnabdo.iciglu(0) != 0;
                }
            }
            // Continues to CheckStage04 unless this stage returned early.
            return Iron.Ocr.Extensions.CheckStage04.Run(value, text, context, out result);
        }
    }
    internal static class CheckStage04
    {
        internal static bool Run(System.UInt64 value, string text, Iron.Ocr.Extensions.lnaalw context, out string result)
        {
            // The divisor comes from entry 700; the stages use mostly consecutive lookup indices
            // from 687 upward, with a few older indices reused.
            value = value % (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(700);
            if (value < (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(701))
            {
                // This gate reuses divisor entry 421 with bound entry 12. Bound entry 12 is shared
                // with CheckStage15, CheckStage18 and CheckStage21.
                if (value % (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(421) < (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(12)) value = value ^ (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(702);
                // The hash is taken over the remainder by entry 703, not over the full value.
                // Values that agree modulo that divisor hash alike.
                System.Int32 hash = (value % (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(703)).ToString(lnabdn.iciglr(47508)).GetHashCode();
                if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(string.Concat(hash.ToString(), lnabdn.iciglr(47510)))) < Iron.Ocr.Extensions.lnabdo.iciglu(6))
                {
                    result = string.Format(lnabdn.iciglr(47521), value);
                    result.Substring(Iron.Ocr.Extensions.lnabdo.iciglu(0), (System.Int32)(result.Length - Iron.Ocr.Extensions.lnabdo.iciglu(1)));
                    return Iron.Ocr.Extensions.lnabdo.iciglu(0) != 0;
                }
            }
            // Hands off to CheckStage05.
            return Iron.Ocr.Extensions.CheckStage05.Run(value, text, context, out result);
        }
    }
    internal static class CheckStage05
    {
        /// <summary>
        /// On the early exit the XORed value, not the incoming one, determines both the printed
        /// text and nothing further, because the chain stops there.
        /// </summary>
        internal static bool Run(System.UInt64 value, string text, Iron.Ocr.Extensions.lnaalw context, out string result)
        {
            // Reduction by entry 704.
            value = value % (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(704);
            if (value < (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(705))
            {
                if (value % (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(706) < (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(4)) value = value ^ (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(707);
                // The hash divisor here is entry 344, an index outside this stage's run of
                // consecutive indices; editing entry 344 affects only the lookups that name it.
                System.Int32 hash = (value % (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(344)).ToString(lnabdn.iciglr(47542)).GetHashCode();
                if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(string.Concat(hash.ToString(), lnabdn.iciglr(47548)))) < Iron.Ocr.Extensions.lnabdo.iciglu(6))
                {
                    result = string.Format(lnabdn.iciglr(47171), value);
                    result.Substring(Iron.Ocr.Extensions.lnabdo.iciglu(0), (System.Int32)(result.Length - Iron.Ocr.Extensions.lnabdo.iciglu(1)));
                    return Iron.Ocr.Extensions.lnabdo.iciglu(0) != 0;
                }
            }
            // Value, text, context and result pass unchanged in type to CheckStage06.
            return Iron.Ocr.Extensions.CheckStage06.Run(value, text, context, out result);
        }
    }
    internal static class CheckStage06
    {
        /// <summary>
        /// Besides the shared shape, this stage differs only in which lookup and string indices it
        /// names.
        /// </summary>
        internal static bool Run(System.UInt64 value, string text, Iron.Ocr.Extensions.lnaalw context, out string result)
        {
            value = value % (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(708);
            if (value < (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(709))
            {
                // Gate bound entry 14 is shared with CheckStage11 and CheckStage12.
                if (value % (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(710) < (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(14)) value = value ^ (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(711);
                // Format string entry 47192 is followed by suffix entry 47194 and output format
                // entry 47205 in the lines below.
                System.Int32 hash = (value % (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(712)).ToString(lnabdn.iciglr(47192)).GetHashCode();
                if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(string.Concat(hash.ToString(), lnabdn.iciglr(47194)))) < Iron.Ocr.Extensions.lnabdo.iciglu(6))
                {
                    result = string.Format(lnabdn.iciglr(47205), value);
                    result.Substring(Iron.Ocr.Extensions.lnabdo.iciglu(0), (System.Int32)(result.Length - Iron.Ocr.Extensions.lnabdo.iciglu(1)));
                    return Iron.Ocr.Extensions.lnabdo.iciglu(0) != 0;
                }
            }
            // Falls through to CheckStage07.
            return Iron.Ocr.Extensions.CheckStage07.Run(value, text, context, out result);
        }
    }
    internal static class CheckStage07
    {
        internal static bool Run(System.UInt64 value, string text, Iron.Ocr.Extensions.lnaalw context, out string result)
        {
            // Reduction by entry 713.
            value = value % (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(713);
            if (value < (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(714))
            {
                // The gate uses bound entry 34, which no other stage uses as a gate bound.
                if (value % (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(715) < (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(34)) value = value ^ (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(716);
                // This hash is over the remainder by entry 717 as formatted by string entry 47225.
                System.Int32 hash = (value % (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(717)).ToString(lnabdn.iciglr(47225)).GetHashCode();
                if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(string.Concat(hash.ToString(), lnabdn.iciglr(47231)))) < Iron.Ocr.Extensions.lnabdo.iciglu(6))
                {
                    result = string.Format(lnabdn.iciglr(47110), value);
                    result.Substring(Iron.Ocr.Extensions.lnabdo.iciglu(0), (System.Int32)(result.Length - Iron.Ocr.Extensions.lnabdo.iciglu(1)));
                    return Iron.Ocr.Extensions.lnabdo.iciglu(0) != 0;
                }
            }
            // Hands off to CheckStage08.
            return Iron.Ocr.Extensions.CheckStage08.Run(value, text, context, out result);
        }
    }
    internal static class CheckStage08
    {
        internal static bool Run(System.UInt64 value, string text, Iron.Ocr.Extensions.lnaalw context, out string result)
        {
            // Reduction by entry 718.
            value = value % (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(718);
            if (value < (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(719))
            {
                // The XOR constant from entry 720 is also used by CheckStage11. Changing that
                // entry alters the value both stages pass on.
                if (value % (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(266) < (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(27)) value = value ^ (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(720);
                // The hash divisor entry 721 is shared with CheckStage24.
                System.Int32 hash = (value % (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(721)).ToString(lnabdn.iciglr(47131)).GetHashCode();
                if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(string.Concat(hash.ToString(), lnabdn.iciglr(47133)))) < Iron.Ocr.Extensions.lnabdo.iciglu(6))
                {
                    result = string.Format(lnabdn.iciglr(47143), value);
                    result.Substring(Iron.Ocr.Extensions.lnabdo.iciglu(0), (System.Int32)(result.Length - Iron.Ocr.Extensions.lnabdo.iciglu(1)));
                    return Iron.Ocr.Extensions.lnabdo.iciglu(0) != 0;
                }
            }
            // Hands off to CheckStage09.
            return Iron.Ocr.Extensions.CheckStage09.Run(value, text, context, out result);
        }
    }
    internal static class CheckStage09
    {
        internal static bool Run(System.UInt64 value, string text, Iron.Ocr.Extensions.lnaalw context, out string result)
        {
            // Reduction by entry 722.
            value = value % (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(722);
            if (value < (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(723))
            {
                // The XOR constant comes from entry 503, outside this stage's consecutive indices.
                // Gate bound entry 35 is shared with CheckStage19.
                if (value % (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(724) < (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(35)) value = value ^ (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(503);
                // The hash divisor here is entry 135.
                System.Int32 hash = (value % (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(135)).ToString(lnabdn.iciglr(47164)).GetHashCode();
                if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(string.Concat(hash.ToString(), lnabdn.iciglr(47298)))) < Iron.Ocr.Extensions.lnabdo.iciglu(6))
                {
                    result = string.Format(lnabdn.iciglr(47305), value);
                    result.Substring(Iron.Ocr.Extensions.lnabdo.iciglu(0), (System.Int32)(result.Length - Iron.Ocr.Extensions.lnabdo.iciglu(1)));
                    return Iron.Ocr.Extensions.lnabdo.iciglu(0) != 0;
                }
            }
            // Hands off to CheckStage10.
            return Iron.Ocr.Extensions.CheckStage10.Run(value, text, context, out result);
        }
    }
    internal static class CheckStage10
    {
        internal static bool Run(System.UInt64 value, string text, Iron.Ocr.Extensions.lnaalw context, out string result)
        {
            // Reduction by entry 725.
            value = value % (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(725);
            if (value < (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(726))
            {
                // Gate bound entry 6 is the same entry used as the length limit in every stage's
                // test, so one lookup value governs both comparisons here.
                if (value % (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(727) < (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(6)) value = value ^ (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(728);
                // The remainder by entry 729 is what gets formatted and hashed; value itself keeps
                // its full reduced magnitude.
                System.Int32 hash = (value % (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(729)).ToString(lnabdn.iciglr(47326)).GetHashCode();
                if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(string.Concat(hash.ToString(), lnabdn.iciglr(47328)))) < Iron.Ocr.Extensions.lnabdo.iciglu(6))
                {
                    result = string.Format(lnabdn.iciglr(47339), value);
                    result.Substring(Iron.Ocr.Extensions.lnabdo.iciglu(0), (System.Int32)(result.Length - Iron.Ocr.Extensions.lnabdo.iciglu(1)));
                    return Iron.Ocr.Extensions.lnabdo.iciglu(0) != 0;
                }
            }
            // Hands off to CheckStage11.
            return Iron.Ocr.Extensions.CheckStage11.Run(value, text, context, out result);
        }
    }
    internal static class CheckStage11
    {
        internal static bool Run(System.UInt64 value, string text, Iron.Ocr.Extensions.lnaalw context, out string result)
        {
            // Reduction by entry 730.
            value = value % (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(730);
            // The early-exit bound here is entry 73, not an index next to this stage's divisor.
            if (value < (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(73))
            {
                // The XOR reuses constant entry 720 from CheckStage08. A value XORed there may be
                // XORed again here if it passes this gate.
                if (value % (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(731) < (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(14)) value = value ^ (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(720);
                System.Int32 hash = (value % (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(732)).ToString(lnabdn.iciglr(47359)).GetHashCode();
                if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(string.Concat(hash.ToString(), lnabdn.iciglr(47237)))) < Iron.Ocr.Extensions.lnabdo.iciglu(6))
                {
                    result = string.Format(lnabdn.iciglr(47245), value);
                    result.Substring(Iron.Ocr.Extensions.lnabdo.iciglu(0), (System.Int32)(result.Length - Iron.Ocr.Extensions.lnabdo.iciglu(1)));
                    return Iron.Ocr.Extensions.lnabdo.iciglu(0) != 0;
                }
            }
            // Hands off to CheckStage12.
            return Iron.Ocr.Extensions.CheckStage12.Run(value, text, context, out result);
        }
    }
    internal static class CheckStage12
    {
        internal static bool Run(System.UInt64 value, string text, Iron.Ocr.Extensions.lnaalw context, out string result)
        {
            // Reduction by entry 733.
            value = value % (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(733);
            if (value < (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(734))
            {
                if (value % (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(735) < (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(14)) value = value ^ (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(736);
                // The hash divisor is entry 30.
                System.Int32 hash = (value % (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(30)).ToString(lnabdn.iciglr(47266)).GetHashCode();
                if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(string.Concat(hash.ToString(), lnabdn.iciglr(47268)))) < Iron.Ocr.Extensions.lnabdo.iciglu(6))
                {
                    result = string.Format(lnabdn.iciglr(47278), value);
                    result.Substring(Iron.Ocr.Extensions.lnabdo.iciglu(0), (System.Int32)(result.Length - Iron.Ocr.Extensions.lnabdo.iciglu(1)));
                    return Iron.Ocr.Extensions.lnabdo.iciglu(0) != 0;
                }
            }
            // Hands off to CheckStage13.
            return Iron.Ocr.Extensions.CheckStage13.Run(value, text, context, out result);
        }
    }
    internal static class CheckStage13
    {
        /// <summary>
        /// This method is the thirteenth nested call when entered from CheckStage01. Each
        /// fall-through adds a stack frame, since the chain is written as direct calls rather than
        /// a loop.
        /// </summary>
        internal static bool Run(System.UInt64 value, string text, Iron.Ocr.Extensions.lnaalw context, out string result)
        {
            // Reduction by entry 737.
            value = value % (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(737);
            if (value < (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(738))
            {
                if (value % (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(739) < (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(4)) value = value ^ (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(740);
                // Hash input format comes from string entry 47939.
                System.Int32 hash = (value % (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(741)).ToString(lnabdn.iciglr(47939)).GetHashCode();
                if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(string.Concat(hash.ToString(), lnabdn.iciglr(47945)))) < Iron.Ocr.Extensions.lnabdo.iciglu(6))
                {
                    result = string.Format(lnabdn.iciglr(47956), value);
                    result.Substring(Iron.Ocr.Extensions.lnabdo.iciglu(0), (System.Int32)(result.Length - Iron.Ocr.Extensions.lnabdo.iciglu(1)));
                    return Iron.Ocr.Extensions.lnabdo.iciglu(0) != 0;
                }
            }
            // Hands off to CheckStage14.
            return Iron.Ocr.Extensions.CheckStage14.Run(value, text, context, out result);
        }
    }
    internal static class CheckStage14
    {
        internal static bool Run(System.UInt64 value, string text, Iron.Ocr.Extensions.lnaalw context, out string result)
        {
            // Reduction by entry 742.
            value = value % (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(742);
            if (value < (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(743))
            {
                // Gate bound entry 32 is shared with CheckStage23 and CheckStage25.
                if (value % (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(744) < (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(32)) value = value ^ (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(745);
                System.Int32 hash = (value % (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(746)).ToString(lnabdn.iciglr(47977)).GetHashCode();
                if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(string.Concat(hash.ToString(), lnabdn.iciglr(47983)))) < Iron.Ocr.Extensions.lnabdo.iciglu(6))
                {
                    result = string.Format(lnabdn.iciglr(47990), value);
                    result.Substring(Iron.Ocr.Extensions.lnabdo.iciglu(0), (System.Int32)(result.Length - Iron.Ocr.Extensions.lnabdo.iciglu(1)));
                    return Iron.Ocr.Extensions.lnabdo.iciglu(0) != 0;
                }
            }
            // Hands off to CheckStage15.
            return Iron.Ocr.Extensions.CheckStage15.Run(value, text, context, out result);
        }
    }
    internal static class CheckStage15
    {
        internal static bool Run(System.UInt64 value, string text, Iron.Ocr.Extensions.lnaalw context, out string result)
        {
            // Reduction by entry 747.
            value = value % (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(747);
            if (value < (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(748))
            {
                // The gate pairs divisor entry 749 with bound entry 12.
                if (value % (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(749) < (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(12)) value = value ^ (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(750);
                // String entries 47883 and 47885 supply the hash format and suffix for this stage.
                System.Int32 hash = (value % (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(751)).ToString(lnabdn.iciglr(47883)).GetHashCode();
                if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(string.Concat(hash.ToString(), lnabdn.iciglr(47885)))) < Iron.Ocr.Extensions.lnabdo.iciglu(6))
                {
                    result = string.Format(lnabdn.iciglr(47896), value);
                    result.Substring(Iron.Ocr.Extensions.lnabdo.iciglu(0), (System.Int32)(result.Length - Iron.Ocr.Extensions.lnabdo.iciglu(1)));
                    return Iron.Ocr.Extensions.lnabdo.iciglu(0) != 0;
                }
            }
            // Hands off to CheckStage16.
            return Iron.Ocr.Extensions.CheckStage16.Run(value, text, context, out result);
        }
    }
    internal static class CheckStage16
    {
        internal static bool Run(System.UInt64 value, string text, Iron.Ocr.Extensions.lnaalw context, out string result)
        {
            // Reduction by entry 752.
            value = value % (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(752);
            if (value < (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(753))
            {
                if (value % (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(754) < (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(4)) value = value ^ (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(755);
                // The hash divisor entry 63 also serves as CheckStage20's gate divisor.
                System.Int32 hash = (value % (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(63)).ToString(lnabdn.iciglr(47912)).GetHashCode();
                if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(string.Concat(hash.ToString(), lnabdn.iciglr(47918)))) < Iron.Ocr.Extensions.lnabdo.iciglu(6))
                {
                    result = string.Format(lnabdn.iciglr(47925), value);
                    result.Substring(Iron.Ocr.Extensions.lnabdo.iciglu(0), (System.Int32)(result.Length - Iron.Ocr.Extensions.lnabdo.iciglu(1)));
                    return Iron.Ocr.Extensions.lnabdo.iciglu(0) != 0;
                }
            }
            // Hands off to CheckStage17.
            return Iron.Ocr.Extensions.CheckStage17.Run(value, text, context, out result);
        }
    }
    internal static class CheckStage17
    {
        internal static bool Run(System.UInt64 value, string text, Iron.Ocr.Extensions.lnaalw context, out string result)
        {
            // Reduction by entry 756.
            value = value % (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(756);
            if (value < (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(757))
            {
                // Gate bound entry 8 matches CheckStage02's.
                if (value % (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(758) < (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(8)) value = value ^ (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(759);
                System.Int32 hash = (value % (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(760)).ToString(lnabdn.iciglr(48074)).GetHashCode();
                if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(string.Concat(hash.ToString(), lnabdn.iciglr(48076)))) < Iron.Ocr.Extensions.lnabdo.iciglu(6))
                {
                    result = string.Format(lnabdn.iciglr(48087), value);
                    result.Substring(Iron.Ocr.Extensions.lnabdo.iciglu(0), (System.Int32)(result.Length - Iron.Ocr.Extensions.lnabdo.iciglu(1)));
                    return Iron.Ocr.Extensions.lnabdo.iciglu(0) != 0;
                }
            }
            // Hands off to CheckStage18.
            return Iron.Ocr.Extensions.CheckStage18.Run(value, text, context, out result);
        }
    }
    internal static class CheckStage18
    {
        internal static bool Run(System.UInt64 value, string text, Iron.Ocr.Extensions.lnaalw context, out string result)
        {
            // Reduction by entry 761.
            value = value % (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(761);
            if (value < (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(762))
            {
                // The XOR constant here comes from entry 680.
                if (value % (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(763) < (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(12)) value = value ^ (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(680);
                System.Int32 hash = (value % (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(764)).ToString(lnabdn.iciglr(48107)).GetHashCode();
                if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(string.Concat(hash.ToString(), lnabdn.iciglr(48113)))) < Iron.Ocr.Extensions.lnabdo.iciglu(6))
                {
                    result = string.Format(lnabdn.iciglr(48120), value);
                    result.Substring(Iron.Ocr.Extensions.lnabdo.iciglu(0), (System.Int32)(result.Length - Iron.Ocr.Extensions.lnabdo.iciglu(1)));
                    return Iron.Ocr.Extensions.lnabdo.iciglu(0) != 0;
                }
            }
            // Hands off to CheckStage19.
            return Iron.Ocr.Extensions.CheckStage19.Run(value, text, context, out result);
        }
    }
    internal static class CheckStage19
    {
        internal static bool Run(System.UInt64 value, string text, Iron.Ocr.Extensions.lnaalw context, out string result)
        {
            // Reduction by entry 765.
            value = value % (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(765);
            if (value < (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(766))
            {
                // The gate divides by entry 767 and compares with bound entry 35.
                if (value % (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(767) < (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(35)) value = value ^ (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(768);
                System.Int32 hash = (value % (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(769)).ToString(lnabdn.iciglr(48009)).GetHashCode();
                if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(string.Concat(hash.ToString(), lnabdn.iciglr(48011)))) < Iron.Ocr.Extensions.lnabdo.iciglu(6))
                {
                    result = string.Format(lnabdn.iciglr(48022), value);
                    result.Substring(Iron.Ocr.Extensions.lnabdo.iciglu(0), (System.Int32)(result.Length - Iron.Ocr.Extensions.lnabdo.iciglu(1)));
                    return Iron.Ocr.Extensions.lnabdo.iciglu(0) != 0;
                }
            }
            // Hands off to CheckStage20.
            return Iron.Ocr.Extensions.CheckStage20.Run(value, text, context, out result);
        }
    }
    internal static class CheckStage20
    {
        internal static bool Run(System.UInt64 value, string text, Iron.Ocr.Extensions.lnaalw context, out string result)
        {
            // Reduction by entry 770.
            value = value % (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(770);
            if (value < (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(771))
            {
                // The gate divides by entry 63 and compares with entry 6, both entries also used
                // elsewhere in the chain.
                if (value % (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(63) < (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(6)) value = value ^ (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(772);
                // The hash divisor here is entry 45.
                System.Int32 hash = (value % (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(45)).ToString(lnabdn.iciglr(48043)).GetHashCode();
                if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(string.Concat(hash.ToString(), lnabdn.iciglr(48049)))) < Iron.Ocr.Extensions.lnabdo.iciglu(6))
                {
                    result = string.Format(lnabdn.iciglr(48056), value);
                    result.Substring(Iron.Ocr.Extensions.lnabdo.iciglu(0), (System.Int32)(result.Length - Iron.Ocr.Extensions.lnabdo.iciglu(1)));
                    return Iron.Ocr.Extensions.lnabdo.iciglu(0) != 0;
                }
            }
            // Hands off to CheckStage21.
            return Iron.Ocr.Extensions.CheckStage21.Run(value, text, context, out result);
        }
    }
    internal static class CheckStage21
    {
        internal static bool Run(System.UInt64 value, string text, Iron.Ocr.Extensions.lnaalw context, out string result)
        {
            // Reduction by entry 773.
            value = value % (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(773);
            if (value < (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(774))
            {
                // The gate pairs divisor entry 775 with bound entry 12.
                if (value % (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(775) < (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(12)) value = value ^ (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(776);
                System.Int32 hash = (value % (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(777)).ToString(lnabdn.iciglr(47693)).GetHashCode();
                if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(string.Concat(hash.ToString(), lnabdn.iciglr(47695)))) < Iron.Ocr.Extensions.lnabdo.iciglu(6))
                {
                    result = string.Format(lnabdn.iciglr(47706), value);
                    result.Substring(Iron.Ocr.Extensions.lnabdo.iciglu(0), (System.Int32)(result.Length - Iron.Ocr.Extensions.lnabdo.iciglu(1)));
                    return Iron.Ocr.Extensions.lnabdo.iciglu(0) != 0;
                }
            }
            // Hands off to CheckStage22.
            return Iron.Ocr.Extensions.CheckStage22.Run(value, text, context, out result);
        }
    }
    internal static class CheckStage22
    {
        internal static bool Run(System.UInt64 value, string text, Iron.Ocr.Extensions.lnaalw context, out string result)
        {
            // Reduction by entry 778.
            value = value % (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(778);
            if (value < (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(779))
            {
                // The gate divisor is entry 142.
                if (value % (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(142) < (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(4)) value = value ^ (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(780);
                System.Int32 hash = (value % (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(781)).ToString(lnabdn.iciglr(47727)).GetHashCode();
                if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(string.Concat(hash.ToString(), lnabdn.iciglr(47733)))) < Iron.Ocr.Extensions.lnabdo.iciglu(6))
                {
                    result = string.Format(lnabdn.iciglr(47740), value);
                    result.Substring(Iron.Ocr.Extensions.lnabdo.iciglu(0), (System.Int32)(result.Length - Iron.Ocr.Extensions.lnabdo.iciglu(1)));
                    return Iron.Ocr.Extensions.lnabdo.iciglu(0) != 0;
                }
            }
            // Hands off to CheckStage23.
            return Iron.Ocr.Extensions.CheckStage23.Run(value, text, context, out result);
        }
    }
    internal static class CheckStage23
    {
        internal static bool Run(System.UInt64 value, string text, Iron.Ocr.Extensions.lnaalw context, out string result)
        {
            // Reduction by entry 782.
            value = value % (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(782);
            if (value < (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(783))
            {
                // The gate pairs divisor entry 784 with bound entry 32.
                if (value % (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(784) < (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(32)) value = value ^ (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(785);
                System.Int32 hash = (value % (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(786)).ToString(lnabdn.iciglr(47633)).GetHashCode();
                if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(string.Concat(hash.ToString(), lnabdn.iciglr(47639)))) < Iron.Ocr.Extensions.lnabdo.iciglu(6))
                {
                    result = string.Format(lnabdn.iciglr(47646), value);
                    result.Substring(Iron.Ocr.Extensions.lnabdo.iciglu(0), (System.Int32)(result.Length - Iron.Ocr.Extensions.lnabdo.iciglu(1)));
                    return Iron.Ocr.Extensions.lnabdo.iciglu(0) != 0;
                }
            }
            // Hands off to CheckStage24.
            return Iron.Ocr.Extensions.CheckStage24.Run(value, text, context, out result);
        }
    }
    internal static class CheckStage24
    {
        internal static bool Run(System.UInt64 value, string text, Iron.Ocr.Extensions.lnaalw context, out string result)
        {
            // Reduction by entry 787.
            value = value % (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(787);
            if (value < (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(788))
            {
                // The gate compares the remainder by entry 21 with bound entry 33. Whether the XOR
                // can be skipped depends on how those two lookup values relate.
                if (value % (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(21) < (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(33)) value = value ^ (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(789);
                // The hash divisor entry 721 is the same as CheckStage08's.
                System.Int32 hash = (value % (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(721)).ToString(lnabdn.iciglr(47666)).GetHashCode();
                if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(string.Concat(hash.ToString(), lnabdn.iciglr(47668)))) < Iron.Ocr.Extensions.lnabdo.iciglu(6))
                {
                    result = string.Format(lnabdn.iciglr(47679), value);
                    result.Substring(Iron.Ocr.Extensions.lnabdo.iciglu(0), (System.Int32)(result.Length - Iron.Ocr.Extensions.lnabdo.iciglu(1)));
                    return Iron.Ocr.Extensions.lnabdo.iciglu(0) != 0;
                }
            }
            // Hands off to CheckStage25, the last stage in the chain.
            return Iron.Ocr.Extensions.CheckStage25.Run(value, text, context, out result);
        }
    }
    internal static class CheckStage25
    {
        /// <summary>
        /// The final stage keeps the shared shape; only its fall-through target differs from the
        /// others.
        /// </summary>
        internal static bool Run(System.UInt64 value, string text, Iron.Ocr.Extensions.lnaalw context, out string result)
        {
            // Reduction by entry 790; this is the last narrowing the value receives before leaving
            // the chain.
            value = value % (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(790);
            if (value < (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(791))
            {
                // The gate pairs divisor entry 792 with bound entry 32.
                if (value % (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(792) < (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(32)) value = value ^ (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(793);
                System.Int32 hash = (value % (System.UInt64)Iron.Ocr.Extensions.lnabdo.iciglu(794)).ToString(lnabdn.iciglr(47824)).GetHashCode();
                if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(string.Concat(hash.ToString(), lnabdn.iciglr(47830)))) < Iron.Ocr.Extensions.lnabdo.iciglu(6))
                {
                    result = string.Format(lnabdn.iciglr(47837), value);
                    result.Substring(Iron.Ocr.Extensions.lnabdo.iciglu(0), (System.Int32)(result.Length - Iron.Ocr.Extensions.lnabdo.iciglu(1)));
                    return Iron.Ocr.Extensions.lnabdo.iciglu(0) != 0;
                }
            }
            // When no stage exits early, lnaast.kdcapt receives the value after all 25 reductions
            // and possible XORs, together with the untouched text and context. Its flag and result
            // become the answer of the whole chain.
            return Iron.Ocr.Extensions.lnaast.kdcapt(value, text, context, out result);
        }
    }
}
