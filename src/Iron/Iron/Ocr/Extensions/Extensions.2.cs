/*
 * Runs a license check as a fixed chain of steps, each passing the same key, LicenseInfo and a
 * running seed to the next. Each CheckStep reduces the seed modulo a table constant and may end
 * the chain with a formatted message and a table-derived result; otherwise it hands off to its
 * successor. CheckStep15 ends the chain: it either reports an acceptance held in a static flag or
 * defers to LicenseValidator.Validate. LicenseNotifier starts a parallel chain of NotifyStep
 * classes from a fixed table seed, where each step returns early or forwards and nothing is
 * returned to the caller. Every number and text here comes from ConstantTable or StringTable
 * lookups, so those tables decide which branch each step takes.
 */
using System;
using System.Linq;
namespace Iron.Ocr.Extensions;
internal static class CheckStep01
{
    /// <summary>
    /// Reduces the incoming seed, then either stops with its own message or passes the reduced seed
    /// to CheckStep02. The out message is assigned on both paths, because on the forwarding path
    /// the successor sets it.
    /// </summary>
    internal static bool Evaluate(ulong seed, string key, LicenseInfo info, out string message)
    {
        // After this modulo the seed is strictly below the table modulus, and every later step
        // receives that smaller value. A zero modulus would throw DivideByZeroException, and
        // casting through long sign-extends a negative table int into a very large ulong.
        seed %= (ulong)(long)ConstantTable.GetInt(795);
        if (seed < (ulong)(long)ConstantTable.GetInt(793))
        {
            // Only seeds whose remainder falls below the second table entry are XORed. Casting an
            // int straight to ulong also sign-extends a negative value, so a negative mask would
            // flip the high bits too.
            if (seed % (ulong)(long)ConstantTable.GetInt(796) < (ulong)(long)ConstantTable.GetInt(12)) seed ^= (ulong)ConstantTable.GetInt(797);
            // The reduced seed is formatted with a table format string and then hashed. String
            // hash codes are not guaranteed to be stable across processes or runtimes, so the
            // digit count used next may differ between runs.
            var num = (seed % (ulong)(long)ConstantTable.GetInt(798)).ToString(StringTable.Get(47858)).GetHashCode();
            // An int printed in decimal has 1 to 11 characters: 7 gives 1 and -2147483648 gives
            // 11. The sum is that count plus the fixed length of a table string, and the early
            // exit happens only when the total stays below table entry 6.
            if (num.ToString().ToArray().Count() + StringTable.Get(47860).ToArray().Count() < ConstantTable.GetInt(6))
            {
                // The possibly XORed seed is the only value formatted into this message, so
                // neither key nor info appears in it.
                message = string.Format(StringTable.Get(47870), seed);
                message.Substring(ConstantTable.GetInt(0), message.Length - ConstantTable.GetInt(1));
                // The result is whether table entry 0 is nonzero, so the table, not the key, fixes
                // the outcome of this exit.
                return ConstantTable.GetInt(0) != 0;
            }
        }
        // Forwarding the reduced seed rather than the original means each later modulus works on a
        // value already bounded by this step's modulus.
        return CheckStep02.Evaluate(seed, key, info, out message);
    }
}
internal static class CheckStep02
{
    /// <summary>
    /// Same shape as CheckStep01 but with its own table entries. Its input is already below
    /// CheckStep01's modulus, and when it does not exit it forwards to CheckStep03.
    /// </summary>
    internal static bool Evaluate(ulong seed, string key, LicenseInfo info, out string message)
    {
        seed %= (ulong)(long)ConstantTable.GetInt(799);
        // A seed at or above this threshold skips the whole block and reaches CheckStep03 changed
        // only by the modulo.
        if (seed < (ulong)(long)ConstantTable.GetInt(800))
        {
            if (seed % (ulong)(long)ConstantTable.GetInt(801) < (ulong)(long)ConstantTable.GetInt(35)) seed ^= (ulong)ConstantTable.GetInt(802);
            var num = (seed % (ulong)(long)ConstantTable.GetInt(803)).ToString(StringTable.Get(47763)).GetHashCode();
            // The bound is the same entry 6 that every step uses, so only the hash digit count and
            // this step's table string length vary.
            if (num.ToString().ToArray().Count() + StringTable.Get(47769).ToArray().Count() < ConstantTable.GetInt(6))
            {
                message = string.Format(StringTable.Get(47776), seed);
                message.Substring(ConstantTable.GetInt(0), message.Length - ConstantTable.GetInt(1));
                return ConstantTable.GetInt(0) != 0;
            }
        }
        // Control always leaves through either the return inside the block or this call, so
        // message is set on every path.
        return CheckStep03.Evaluate(seed, key, info, out message);
    }
}
internal static class CheckStep03
{
    /// <summary>
    /// Third link of the check chain. It repeats the reduce, maybe-XOR, hash-length test on the
    /// seed bounded by CheckStep02, then exits or calls CheckStep04.
    /// </summary>
    internal static bool Evaluate(ulong seed, string key, LicenseInfo info, out string message)
    {
        seed %= (ulong)(long)ConstantTable.GetInt(804);
        if (seed < (ulong)(long)ConstantTable.GetInt(805))
        {
            // Table entry 30 is the divisor here, so whether the XOR happens depends on the seed's
            // remainder by that entry, not by the step's own modulus.
            if (seed % (ulong)(long)ConstantTable.GetInt(30) < (ulong)(long)ConstantTable.GetInt(32)) seed ^= (ulong)ConstantTable.GetInt(806);
            var num = (seed % (ulong)(long)ConstantTable.GetInt(701)).ToString(StringTable.Get(47797)).GetHashCode();
            if (num.ToString().ToArray().Count() + StringTable.Get(47799).ToArray().Count() < ConstantTable.GetInt(6))
            {
                message = string.Format(StringTable.Get(47806), seed);
                message.Substring(ConstantTable.GetInt(0), message.Length - ConstantTable.GetInt(1));
                return ConstantTable.GetInt(0) != 0;
            }
        }
        // The seed handed on may be the XORed value, because the XOR happens before the exit test
        // and is not undone.
        return CheckStep04.Evaluate(seed, key, info, out message);
    }
}
internal static class CheckStep04
{
    /// <summary>
    /// Fourth link. It follows the same pattern with its own table entries; an exit here ends the
    /// check without reaching CheckStep05 or any later step.
    /// </summary>
    internal static bool Evaluate(ulong seed, string key, LicenseInfo info, out string message)
    {
        seed %= (ulong)(long)ConstantTable.GetInt(807);
        if (seed < (ulong)(long)ConstantTable.GetInt(808))
        {
            if (seed % (ulong)(long)ConstantTable.GetInt(809) < (ulong)(long)ConstantTable.GetInt(34)) seed ^= (ulong)ConstantTable.GetInt(810);
            var num = (seed % (ulong)(long)ConstantTable.GetInt(811)).ToString(StringTable.Get(48466)).GetHashCode();
            // The message is built only when the combined character count is under the bound;
            // otherwise the method falls through to the forwarding call.
            if (num.ToString().ToArray().Count() + StringTable.Get(48468).ToArray().Count() < ConstantTable.GetInt(6))
            {
                message = string.Format(StringTable.Get(48479), seed);
                message.Substring(ConstantTable.GetInt(0), message.Length - ConstantTable.GetInt(1));
                return ConstantTable.GetInt(0) != 0;
            }
        }
        // Forwards to CheckStep05 with the seed reduced and possibly XORed here.
        return CheckStep05.Evaluate(seed, key, info, out message);
    }
}
internal static class CheckStep05
{
    /// <summary>
    /// Fifth link. It bounds the seed again and applies the same exit test, with its own table
    /// strings for the hash format and the message.
    /// </summary>
    internal static bool Evaluate(ulong seed, string key, LicenseInfo info, out string message)
    {
        seed %= (ulong)(long)ConstantTable.GetInt(812);
        if (seed < (ulong)(long)ConstantTable.GetInt(813))
        {
            // The XOR mask is read from table entry 566, so the seed passed on may grow beyond the
            // bound set by the modulo.
            if (seed % (ulong)(long)ConstantTable.GetInt(814) < (ulong)(long)ConstantTable.GetInt(12)) seed ^= (ulong)ConstantTable.GetInt(566);
            var num = (seed % (ulong)(long)ConstantTable.GetInt(815)).ToString(StringTable.Get(48495)).GetHashCode();
            if (num.ToString().ToArray().Count() + StringTable.Get(48497).ToArray().Count() < ConstantTable.GetInt(6))
            {
                message = string.Format(StringTable.Get(48508), seed);
                message.Substring(ConstantTable.GetInt(0), message.Length - ConstantTable.GetInt(1));
                return ConstantTable.GetInt(0) != 0;
            }
        }
        // Hands control to CheckStep06 when the threshold or the length test does not end the
        // chain here.
        return CheckStep06.Evaluate(seed, key, info, out message);
    }
}
internal static class CheckStep06
{
    /// <summary>
    /// Sixth link. It uses the same reduce, test and forward structure, with the exit message again
    /// formatted from the seed alone.
    /// </summary>
    internal static bool Evaluate(ulong seed, string key, LicenseInfo info, out string message)
    {
        seed %= (ulong)(long)ConstantTable.GetInt(816);
        if (seed < (ulong)(long)ConstantTable.GetInt(817))
        {
            // The remainder is compared with table entry 13 to decide whether the mask is applied.
            if (seed % (ulong)(long)ConstantTable.GetInt(818) < (ulong)(long)ConstantTable.GetInt(13)) seed ^= (ulong)ConstantTable.GetInt(819);
            var num = (seed % (ulong)(long)ConstantTable.GetInt(820)).ToString(StringTable.Get(48395)).GetHashCode();
            if (num.ToString().ToArray().Count() + StringTable.Get(48397).ToArray().Count() < ConstantTable.GetInt(6))
            {
                message = string.Format(StringTable.Get(48404), seed);
                message.Substring(ConstantTable.GetInt(0), message.Length - ConstantTable.GetInt(1));
                return ConstantTable.GetInt(0) != 0;
            }
        }
        // CheckStep07 receives this step's seed together with the original key and info,
        // unchanged.
        return CheckStep07.Evaluate(seed, key, info, out message);
    }
}
internal static class CheckStep07
{
    /// <summary>
    /// Seventh link. It repeats the pattern, with table entry 51 as the modulus applied before
    /// hashing.
    /// </summary>
    internal static bool Evaluate(ulong seed, string key, LicenseInfo info, out string message)
    {
        seed %= (ulong)(long)ConstantTable.GetInt(821);
        if (seed < (ulong)(long)ConstantTable.GetInt(822))
        {
            if (seed % (ulong)(long)ConstantTable.GetInt(823) < (ulong)(long)ConstantTable.GetInt(14)) seed ^= (ulong)ConstantTable.GetInt(824);
            // The modulus inside the hash expression does not change seed itself; it only shapes
            // the string that is hashed.
            var num = (seed % (ulong)(long)ConstantTable.GetInt(51)).ToString(StringTable.Get(48421)).GetHashCode();
            if (num.ToString().ToArray().Count() + StringTable.Get(48423).ToArray().Count() < ConstantTable.GetInt(6))
            {
                message = string.Format(StringTable.Get(48430), seed);
                message.Substring(ConstantTable.GetInt(0), message.Length - ConstantTable.GetInt(1));
                return ConstantTable.GetInt(0) != 0;
            }
        }
        // Continues the chain with CheckStep08.
        return CheckStep08.Evaluate(seed, key, info, out message);
    }
}
internal static class CheckStep08
{
    /// <summary>
    /// Eighth link. It reduces the seed, may XOR it, and takes the early exit only if the hashed
    /// digits plus the table string are short enough.
    /// </summary>
    internal static bool Evaluate(ulong seed, string key, LicenseInfo info, out string message)
    {
        seed %= (ulong)(long)ConstantTable.GetInt(825);
        if (seed < (ulong)(long)ConstantTable.GetInt(826))
        {
            // The divisor comes from table entry 583 and the cut-off from entry 12 for the XOR
            // decision.
            if (seed % (ulong)(long)ConstantTable.GetInt(583) < (ulong)(long)ConstantTable.GetInt(12)) seed ^= (ulong)ConstantTable.GetInt(827);
            var num = (seed % (ulong)(long)ConstantTable.GetInt(594)).ToString(StringTable.Get(48447)).GetHashCode();
            if (num.ToString().ToArray().Count() + StringTable.Get(48577).ToArray().Count() < ConstantTable.GetInt(6))
            {
                message = string.Format(StringTable.Get(48584), seed);
                message.Substring(ConstantTable.GetInt(0), message.Length - ConstantTable.GetInt(1));
                return ConstantTable.GetInt(0) != 0;
            }
        }
        // Passes to CheckStep09 when no exit occurred.
        return CheckStep09.Evaluate(seed, key, info, out message);
    }
}
internal static class CheckStep09
{
    /// <summary>
    /// Ninth link. It uses the same structure and bound as the other check steps, with different
    /// table entries.
    /// </summary>
    internal static bool Evaluate(ulong seed, string key, LicenseInfo info, out string message)
    {
        seed %= (ulong)(long)ConstantTable.GetInt(828);
        if (seed < (ulong)(long)ConstantTable.GetInt(829))
        {
            // The cut-off for the XOR is table entry 32 here.
            if (seed % (ulong)(long)ConstantTable.GetInt(830) < (ulong)(long)ConstantTable.GetInt(32)) seed ^= (ulong)ConstantTable.GetInt(831);
            var num = (seed % (ulong)(long)ConstantTable.GetInt(832)).ToString(StringTable.Get(48601)).GetHashCode();
            if (num.ToString().ToArray().Count() + StringTable.Get(48603).ToArray().Count() < ConstantTable.GetInt(6))
            {
                message = string.Format(StringTable.Get(48610), seed);
                message.Substring(ConstantTable.GetInt(0), message.Length - ConstantTable.GetInt(1));
                return ConstantTable.GetInt(0) != 0;
            }
        }
        // Calls CheckStep10 with the current seed, key and info.
        return CheckStep10.Evaluate(seed, key, info, out message);
    }
}
internal static class CheckStep10
{
    /// <summary>
    /// Tenth link. Its entry threshold is table entry 105; a seed at or above it goes straight to
    /// the next step.
    /// </summary>
    internal static bool Evaluate(ulong seed, string key, LicenseInfo info, out string message)
    {
        seed %= (ulong)(long)ConstantTable.GetInt(833);
        if (seed < (ulong)(long)ConstantTable.GetInt(105))
        {
            // Entry 4 is the cut-off for applying the mask from entry 835.
            if (seed % (ulong)(long)ConstantTable.GetInt(834) < (ulong)(long)ConstantTable.GetInt(4)) seed ^= (ulong)ConstantTable.GetInt(835);
            var num = (seed % (ulong)(long)ConstantTable.GetInt(836)).ToString(StringTable.Get(48626)).GetHashCode();
            if (num.ToString().ToArray().Count() + StringTable.Get(48628).ToArray().Count() < ConstantTable.GetInt(6))
            {
                message = string.Format(StringTable.Get(48635), seed);
                message.Substring(ConstantTable.GetInt(0), message.Length - ConstantTable.GetInt(1));
                return ConstantTable.GetInt(0) != 0;
            }
        }
        // Forwards to CheckStep11.
        return CheckStep11.Evaluate(seed, key, info, out message);
    }
}
internal static class CheckStep11
{
    /// <summary>
    /// Eleventh link. Here the XOR cut-off is the same entry 6 that also bounds the length test.
    /// </summary>
    internal static bool Evaluate(ulong seed, string key, LicenseInfo info, out string message)
    {
        seed %= (ulong)(long)ConstantTable.GetInt(837);
        if (seed < (ulong)(long)ConstantTable.GetInt(838))
        {
            // This comparison uses entry 6 on the remainder, while the test below uses it on a
            // character count; the two checks are otherwise unrelated.
            if (seed % (ulong)(long)ConstantTable.GetInt(839) < (ulong)(long)ConstantTable.GetInt(6)) seed ^= (ulong)ConstantTable.GetInt(840);
            var num = (seed % (ulong)(long)ConstantTable.GetInt(841)).ToString(StringTable.Get(48524)).GetHashCode();
            if (num.ToString().ToArray().Count() + StringTable.Get(48526).ToArray().Count() < ConstantTable.GetInt(6))
            {
                message = string.Format(StringTable.Get(48533), seed);
                message.Substring(ConstantTable.GetInt(0), message.Length - ConstantTable.GetInt(1));
                return ConstantTable.GetInt(0) != 0;
            }
        }
        // Moves on to CheckStep12.
        return CheckStep12.Evaluate(seed, key, info, out message);
    }
}
internal static class CheckStep12
{
    /// <summary>
    /// Twelfth link. It has the same pattern, with entry 150 as the modulus used for the hashed
    /// value.
    /// </summary>
    internal static bool Evaluate(ulong seed, string key, LicenseInfo info, out string message)
    {
        seed %= (ulong)(long)ConstantTable.GetInt(842);
        if (seed < (ulong)(long)ConstantTable.GetInt(843))
        {
            // Entry 8 is the cut-off for the XOR in this step.
            if (seed % (ulong)(long)ConstantTable.GetInt(844) < (ulong)(long)ConstantTable.GetInt(8)) seed ^= (ulong)ConstantTable.GetInt(845);
            var num = (seed % (ulong)(long)ConstantTable.GetInt(150)).ToString(StringTable.Get(48548)).GetHashCode();
            if (num.ToString().ToArray().Count() + StringTable.Get(48550).ToArray().Count() < ConstantTable.GetInt(6))
            {
                message = string.Format(StringTable.Get(48558), seed);
                message.Substring(ConstantTable.GetInt(0), message.Length - ConstantTable.GetInt(1));
                return ConstantTable.GetInt(0) != 0;
            }
        }
        // Continues with CheckStep13.
        return CheckStep13.Evaluate(seed, key, info, out message);
    }
}
internal static class CheckStep13
{
    /// <summary>
    /// Thirteenth link. Its table entries for the hash format and the counted string come from
    /// different ranges of StringTable, but the logic is unchanged.
    /// </summary>
    internal static bool Evaluate(ulong seed, string key, LicenseInfo info, out string message)
    {
        seed %= (ulong)(long)ConstantTable.GetInt(846);
        if (seed < (ulong)(long)ConstantTable.GetInt(847))
        {
            // The XOR decision uses entry 409 as divisor and entry 4 as cut-off.
            if (seed % (ulong)(long)ConstantTable.GetInt(409) < (ulong)(long)ConstantTable.GetInt(4)) seed ^= (ulong)ConstantTable.GetInt(848);
            var num = (seed % (ulong)(long)ConstantTable.GetInt(413)).ToString(StringTable.Get(48575)).GetHashCode();
            if (num.ToString().ToArray().Count() + StringTable.Get(48193).ToArray().Count() < ConstantTable.GetInt(6))
            {
                message = string.Format(StringTable.Get(48201), seed);
                message.Substring(ConstantTable.GetInt(0), message.Length - ConstantTable.GetInt(1));
                return ConstantTable.GetInt(0) != 0;
            }
        }
        // Passes on to CheckStep14.
        return CheckStep14.Evaluate(seed, key, info, out message);
    }
}
internal static class CheckStep14
{
    /// <summary>
    /// Fourteenth and last reduce-and-test link. Without an exit, control reaches CheckStep15, the
    /// only step that can consult LicenseValidator.
    /// </summary>
    internal static bool Evaluate(ulong seed, string key, LicenseInfo info, out string message)
    {
        seed %= (ulong)(long)ConstantTable.GetInt(849);
        if (seed < (ulong)(long)ConstantTable.GetInt(850))
        {
            // The divisor comes from entry 851 and the cut-off from entry 8.
            if (seed % (ulong)(long)ConstantTable.GetInt(851) < (ulong)(long)ConstantTable.GetInt(8)) seed ^= (ulong)ConstantTable.GetInt(852);
            var num = (seed % (ulong)(long)ConstantTable.GetInt(113)).ToString(StringTable.Get(48240)).GetHashCode();
            if (num.ToString().ToArray().Count() + StringTable.Get(48242).ToArray().Count() < ConstantTable.GetInt(6))
            {
                message = string.Format(StringTable.Get(48249), seed);
                message.Substring(ConstantTable.GetInt(0), message.Length - ConstantTable.GetInt(1));
                return ConstantTable.GetInt(0) != 0;
            }
        }
        // Hands the final bounded seed to CheckStep15, which adds time to it rather than reducing
        // it further.
        return CheckStep15.Evaluate(seed, key, info, out message);
    }
}
internal static class CheckStep15
{
    /// <summary>
    /// Shared across all calls. The code here only ever sets it to true, so after one call matches,
    /// every later call in the process takes the accepted branch without comparing again.
    /// </summary>
    internal static bool isAccepted;
    /// <summary>
    /// Ends the check chain. It mixes the current time into the seed and tries to latch acceptance;
    /// when nothing is latched, it returns whatever LicenseValidator.Validate returns, including
    /// that method's message.
    /// </summary>
    internal static bool Evaluate(ulong seed, string key, LicenseInfo info, out string message)
    {
        // DateTime.Now.Millisecond is 0 to 999, so the same incoming seed can yield different
        // values on different calls. The addition wraps silently in the default unchecked context.
        seed += (ulong)DateTime.Now.Millisecond;
        // The combined text always begins with the seed's default decimal form, followed by key
        // and info placed through a table format string.
        var combined = seed.ToString() + string.Format(StringTable.Get(48144), key, info);
        // The comparison runs only while the flag is false, and it needs the combined text to
        // equal, by ordinal string equality, the seed formatted with another table format string.
        if (!isAccepted) isAccepted = combined == seed.ToString(StringTable.Get(48162));
        if (isAccepted)
        {
            // On acceptance the message carries only info, formatted through a table string; the
            // key is not included.
            message = string.Format(StringTable.Get(48164), info);
            message.Substring(ConstantTable.GetInt(0), message.Length - ConstantTable.GetInt(1));
            // The accepted result is whether table entry 1 is nonzero.
            return ConstantTable.GetInt(1) != 0;
        }
        // Validate's out parameter is passed straight through, so its message becomes this chain's
        // message.
        return LicenseValidator.Validate(key, info, out message);
    }
}
internal static class LicenseNotifier
{
    /// <summary>
    /// Starts the notification chain with a seed from table entry 853, whatever key and info are
    /// supplied. It returns nothing, so the caller cannot observe how far the chain ran.
    /// </summary>
    public static void Notify(string key, LicenseInfo info)
    {
        ulong seed = (ulong)ConstantTable.GetInt(853);
        NotifyStep01.Forward(seed, key, info);
    }
}
internal static class NotifyStep01
{
    /// <summary>
    /// Mirrors a check step but produces no output: it reduces the seed, may return early, and
    /// otherwise forwards the reduced seed to NotifyStep02. An early return means no later notify
    /// step runs.
    /// </summary>
    internal static void Forward(ulong seed, string key, LicenseInfo info)
    {
        seed %= (ulong)(long)ConstantTable.GetInt(854);
        if (seed < (ulong)(long)ConstantTable.GetInt(855))
        {
            if (seed % (ulong)(long)ConstantTable.GetInt(383) < (ulong)(long)ConstantTable.GetInt(8)) seed ^= (ulong)ConstantTable.GetInt(856);
            var num = (seed % (ulong)(long)ConstantTable.GetInt(857)).ToString(StringTable.Get(48174)).GetHashCode();
            // ToCharArray here and ToArray in the check steps both count the string's UTF-16 code
            // units, so the length test behaves the same way in both chains.
            if (num.ToString().ToArray().Count() + StringTable.Get(48178).ToCharArray().Count() < ConstantTable.GetInt(6))
            {
                return;
            }
        }
        NotifyStep02.Forward(seed, key, info);
    }
}
internal static class NotifyStep02
{
    /// <summary>
    /// Second notify link. It uses the same reduce, maybe-XOR and length test; the mask comes from
    /// table entry 243.
    /// </summary>
    internal static void Forward(ulong seed, string key, LicenseInfo info)
    {
        seed %= (ulong)(long)ConstantTable.GetInt(858);
        if (seed < (ulong)(long)ConstantTable.GetInt(859))
        {
            if (seed % (ulong)(long)ConstantTable.GetInt(860) < (ulong)(long)ConstantTable.GetInt(12)) seed ^= (ulong)ConstantTable.GetInt(243);
            var num = (seed % (ulong)(long)ConstantTable.GetInt(703)).ToString(StringTable.Get(48321)).GetHashCode();
            if (num.ToString().ToArray().Count() + StringTable.Get(48325).ToCharArray().Count() < ConstantTable.GetInt(6))
            {
                return;
            }
        }
        // Forwards to NotifyStep03 when the threshold or the length test did not stop it.
        NotifyStep03.Forward(seed, key, info);
    }
}
internal static class NotifyStep03
{
    /// <summary>
    /// Third notify link. Entries 710 and 8 decide the XOR, and entry 599 is the modulus before
    /// hashing.
    /// </summary>
    internal static void Forward(ulong seed, string key, LicenseInfo info)
    {
        seed %= (ulong)(long)ConstantTable.GetInt(861);
        if (seed < (ulong)(long)ConstantTable.GetInt(862))
        {
            if (seed % (ulong)(long)ConstantTable.GetInt(710) < (ulong)(long)ConstantTable.GetInt(8)) seed ^= (ulong)ConstantTable.GetInt(863);
            var num = (seed % (ulong)(long)ConstantTable.GetInt(599)).ToString(StringTable.Get(48339)).GetHashCode();
            if (num.ToString().ToArray().Count() + StringTable.Get(48343).ToCharArray().Count() < ConstantTable.GetInt(6))
            {
                return;
            }
        }
        // Continues with NotifyStep04.
        NotifyStep04.Forward(seed, key, info);
    }
}
internal static class NotifyStep04
{
    /// <summary>
    /// Fourth notify link. As in CheckStep11, entry 6 serves both as the XOR cut-off and as the
    /// length bound.
    /// </summary>
    internal static void Forward(ulong seed, string key, LicenseInfo info)
    {
        seed %= (ulong)(long)ConstantTable.GetInt(864);
        if (seed < (ulong)(long)ConstantTable.GetInt(865))
        {
            if (seed % (ulong)(long)ConstantTable.GetInt(866) < (ulong)(long)ConstantTable.GetInt(6)) seed ^= (ulong)ConstantTable.GetInt(867);
            var num = (seed % (ulong)(long)ConstantTable.GetInt(331)).ToString(StringTable.Get(48356)).GetHashCode();
            if (num.ToString().ToArray().Count() + StringTable.Get(48360).ToCharArray().Count() < ConstantTable.GetInt(6))
            {
                return;
            }
        }
        // Passes to NotifyStep05.
        NotifyStep05.Forward(seed, key, info);
    }
}
internal static class NotifyStep05
{
    /// <summary>
    /// Fifth notify link. It has the same structure, with entry 769 as the modulus inside the
    /// hashed expression.
    /// </summary>
    internal static void Forward(ulong seed, string key, LicenseInfo info)
    {
        seed %= (ulong)(long)ConstantTable.GetInt(868);
        if (seed < (ulong)(long)ConstantTable.GetInt(869))
        {
            if (seed % (ulong)(long)ConstantTable.GetInt(870) < (ulong)(long)ConstantTable.GetInt(32)) seed ^= (ulong)ConstantTable.GetInt(871);
            var num = (seed % (ulong)(long)ConstantTable.GetInt(769)).ToString(StringTable.Get(48374)).GetHashCode();
            if (num.ToString().ToArray().Count() + StringTable.Get(48378).ToCharArray().Count() < ConstantTable.GetInt(6))
            {
                return;
            }
        }
        // Calls NotifyStep06 with the possibly XORed seed.
        NotifyStep06.Forward(seed, key, info);
    }
}
internal static class NotifyStep06
{
    /// <summary>
    /// Sixth notify link. An early return here silently ends notification, because the method has
    /// no result to report.
    /// </summary>
    internal static void Forward(ulong seed, string key, LicenseInfo info)
    {
        seed %= (ulong)(long)ConstantTable.GetInt(872);
        if (seed < (ulong)(long)ConstantTable.GetInt(873))
        {
            if (seed % (ulong)(long)ConstantTable.GetInt(294) < (ulong)(long)ConstantTable.GetInt(8)) seed ^= (ulong)ConstantTable.GetInt(874);
            var num = (seed % (ulong)(long)ConstantTable.GetInt(875)).ToString(StringTable.Get(48264)).GetHashCode();
            if (num.ToString().ToArray().Count() + StringTable.Get(48268).ToCharArray().Count() < ConstantTable.GetInt(6))
            {
                return;
            }
        }
        // Continues to NotifyStep07.
        NotifyStep07.Forward(seed, key, info);
    }
}
internal static class NotifyStep07
{
    /// <summary>
    /// Seventh notify link. Entry 112 is the modulus applied before the seed is formatted and
    /// hashed.
    /// </summary>
    internal static void Forward(ulong seed, string key, LicenseInfo info)
    {
        seed %= (ulong)(long)ConstantTable.GetInt(876);
        if (seed < (ulong)(long)ConstantTable.GetInt(877))
        {
            if (seed % (ulong)(long)ConstantTable.GetInt(878) < (ulong)(long)ConstantTable.GetInt(12)) seed ^= (ulong)ConstantTable.GetInt(879);
            var num = (seed % (ulong)(long)ConstantTable.GetInt(112)).ToString(StringTable.Get(48282)).GetHashCode();
            if (num.ToString().ToArray().Count() + StringTable.Get(48286).ToCharArray().Count() < ConstantTable.GetInt(6))
            {
                return;
            }
        }
        // Forwards to NotifyStep08.
        NotifyStep08.Forward(seed, key, info);
    }
}
internal static class NotifyStep08
{
    /// <summary>
    /// Eighth notify link. The divisor for the XOR decision comes from table entry 445.
    /// </summary>
    internal static void Forward(ulong seed, string key, LicenseInfo info)
    {
        seed %= (ulong)(long)ConstantTable.GetInt(880);
        if (seed < (ulong)(long)ConstantTable.GetInt(881))
        {
            if (seed % (ulong)(long)ConstantTable.GetInt(445) < (ulong)(long)ConstantTable.GetInt(12)) seed ^= (ulong)ConstantTable.GetInt(882);
            var num = (seed % (ulong)(long)ConstantTable.GetInt(883)).ToString(StringTable.Get(48299)).GetHashCode();
            if (num.ToString().ToArray().Count() + StringTable.Get(48303).ToCharArray().Count() < ConstantTable.GetInt(6))
            {
                return;
            }
        }
        // Moves on to NotifyStep09.
        NotifyStep09.Forward(seed, key, info);
    }
}
internal static class NotifyStep09
{
    /// <summary>
    /// Ninth notify link. Entries 643 and 14 decide whether the mask from entry 886 applies.
    /// </summary>
    internal static void Forward(ulong seed, string key, LicenseInfo info)
    {
        seed %= (ulong)(long)ConstantTable.GetInt(884);
        if (seed < (ulong)(long)ConstantTable.GetInt(885))
        {
            if (seed % (ulong)(long)ConstantTable.GetInt(643) < (ulong)(long)ConstantTable.GetInt(14)) seed ^= (ulong)ConstantTable.GetInt(886);
            var num = (seed % (ulong)(long)ConstantTable.GetInt(887)).ToString(StringTable.Get(48316)).GetHashCode();
            if (num.ToString().ToArray().Count() + StringTable.Get(48960).ToCharArray().Count() < ConstantTable.GetInt(6))
            {
                return;
            }
        }
        // Calls NotifyStep10.
        NotifyStep10.Forward(seed, key, info);
    }
}
internal static class NotifyStep10
{
    /// <summary>
    /// Tenth notify link. Its entry threshold is table entry 705.
    /// </summary>
    internal static void Forward(ulong seed, string key, LicenseInfo info)
    {
        seed %= (ulong)(long)ConstantTable.GetInt(888);
        if (seed < (ulong)(long)ConstantTable.GetInt(705))
        {
            if (seed % (ulong)(long)ConstantTable.GetInt(889) < (ulong)(long)ConstantTable.GetInt(4)) seed ^= (ulong)ConstantTable.GetInt(890);
            var num = (seed % (ulong)(long)ConstantTable.GetInt(891)).ToString(StringTable.Get(48973)).GetHashCode();
            if (num.ToString().ToArray().Count() + StringTable.Get(48977).ToCharArray().Count() < ConstantTable.GetInt(6))
            {
                return;
            }
        }
        // Forwards to NotifyStep11.
        NotifyStep11.Forward(seed, key, info);
    }
}
internal static class NotifyStep11
{
    /// <summary>
    /// Eleventh notify link. It uses the same reduce and test with its own format and counted
    /// strings.
    /// </summary>
    internal static void Forward(ulong seed, string key, LicenseInfo info)
    {
        seed %= (ulong)(long)ConstantTable.GetInt(892);
        if (seed < (ulong)(long)ConstantTable.GetInt(893))
        {
            if (seed % (ulong)(long)ConstantTable.GetInt(570) < (ulong)(long)ConstantTable.GetInt(8)) seed ^= (ulong)ConstantTable.GetInt(894);
            var num = (seed % (ulong)(long)ConstantTable.GetInt(895)).ToString(StringTable.Get(48992)).GetHashCode();
            if (num.ToString().ToArray().Count() + StringTable.Get(48996).ToCharArray().Count() < ConstantTable.GetInt(6))
            {
                return;
            }
        }
        // Continues with NotifyStep12.
        NotifyStep12.Forward(seed, key, info);
    }
}
internal static class NotifyStep12
{
    /// <summary>
    /// Twelfth notify link. Entry 32 is the cut-off for the XOR.
    /// </summary>
    internal static void Forward(ulong seed, string key, LicenseInfo info)
    {
        seed %= (ulong)(long)ConstantTable.GetInt(896);
        if (seed < (ulong)(long)ConstantTable.GetInt(897))
        {
            if (seed % (ulong)(long)ConstantTable.GetInt(898) < (ulong)(long)ConstantTable.GetInt(32)) seed ^= (ulong)ConstantTable.GetInt(899);
            var num = (seed % (ulong)(long)ConstantTable.GetInt(900)).ToString(StringTable.Get(49010)).GetHashCode();
            if (num.ToString().ToArray().Count() + StringTable.Get(49014).ToCharArray().Count() < ConstantTable.GetInt(6))
            {
                return;
            }
        }
        // Passes on to NotifyStep13.
        NotifyStep13.Forward(seed, key, info);
    }
}
internal static class NotifyStep13
{
    /// <summary>
    /// Thirteenth notify link. Its threshold is entry 728, and the XOR cut-off is entry 27.
    /// </summary>
    internal static void Forward(ulong seed, string key, LicenseInfo info)
    {
        seed %= (ulong)(long)ConstantTable.GetInt(901);
        if (seed < (ulong)(long)ConstantTable.GetInt(728))
        {
            if (seed % (ulong)(long)ConstantTable.GetInt(149) < (ulong)(long)ConstantTable.GetInt(27)) seed ^= (ulong)ConstantTable.GetInt(902);
            var num = (seed % (ulong)(long)ConstantTable.GetInt(903)).ToString(StringTable.Get(48900)).GetHashCode();
            if (num.ToString().ToArray().Count() + StringTable.Get(48904).ToCharArray().Count() < ConstantTable.GetInt(6))
            {
                return;
            }
        }
        // Calls NotifyStep14.
        NotifyStep14.Forward(seed, key, info);
    }
}
internal static class NotifyStep14
{
    /// <summary>
    /// Fourteenth notify link. Like the others, it stops early only when the hashed digits plus its
    /// table string fall below entry 6.
    /// </summary>
    internal static void Forward(ulong seed, string key, LicenseInfo info)
    {
        seed %= (ulong)(long)ConstantTable.GetInt(904);
        if (seed < (ulong)(long)ConstantTable.GetInt(905))
        {
            if (seed % (ulong)(long)ConstantTable.GetInt(906) < (ulong)(long)ConstantTable.GetInt(12)) seed ^= (ulong)ConstantTable.GetInt(907);
            var num = (seed % (ulong)(long)ConstantTable.GetInt(95)).ToString(StringTable.Get(48919)).GetHashCode();
            if (num.ToString().ToArray().Count() + StringTable.Get(48923).ToCharArray().Count() < ConstantTable.GetInt(6))
            {
                return;
            }
        }
        // Hands the seed, key and info on to NotifyStep15.
        NotifyStep15.Forward(seed, key, info);
    }
}
