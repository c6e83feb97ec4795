/*
 * Runs a ulong key through twenty-three chained static checks, each of which reduces the key by a
 * modulus, may flip bits with XOR, and either stops the chain with a formatted message or passes
 * its altered key on. Control moves strictly from KeyCheckStep01 through KeyCheckStep23 and then
 * to xxbpyh.dlylmb, so each step sees the key exactly as every earlier step left it, and
 * reordering steps changes every later result. The text and context arguments travel unchanged
 * down the whole chain and are never read here. Every number and string comes from an indexed
 * lookup in xxbqjf.qidouc or xxbqje.qidotz, so this code fixes only the shape of the arithmetic,
 * not its values.
 */
#nullable disable
#pragma warning disable
using System;
using System.Linq;
using System.Runtime.CompilerServices;
namespace Iron.Ocr.Extensions;

/// <summary>
/// No step here calls KeyCheckStep01, so within this code it is where the chain begins. No class
/// holds state, so within one process the same key always takes the same path.
/// </summary>
internal static class KeyCheckStep01
{
    /// <summary>
    /// Returns from this step only when the reduced key is under the bound and the length test
    /// passes; otherwise KeyCheckStep02 supplies both the result and message. On every return path
    /// message is assigned, either here or as the next step's out argument.
    /// </summary>
    internal static bool Check(ulong key, string text, xxbprn context, out string message)
    {
        // Reducing first keeps every later comparison in this step within [0, modulus), since an
        // unsigned remainder never goes negative. A zero modulus would throw
        // DivideByZeroException, and a negative int cast to ulong wraps to a very large value in
        // an unchecked context. The reduced value is what the next step receives even when the
        // branch below is skipped.
        key %= (ulong)xxbqjf.qidouc(682);
        // Keys at or above this bound go straight to KeyCheckStep02. For example, if the modulus
        // were 100 and the bound 40, a key of 1234 would become 34 and be tested here, while 1299
        // would become 99 and be passed on.
        if (key < (ulong)xxbqjf.qidouc(683))
        {
            // This second remainder is not stored and only decides whether the XOR runs. Keys that
            // differ by a multiple of this divisor are therefore treated alike.
            if (key % (ulong)xxbqjf.qidouc(684) < (ulong)xxbqjf.qidouc(8))
            {
                // The XOR alters the key that both the message below and every later step see, and
                // it can lift the key above this step's bound. That does not matter here, because
                // the bound has already been tested.
                key ^= (ulong)xxbqjf.qidouc(685);
            }
            // The hash is taken over the formatted text of a remainder, not over the key itself,
            // and the remainder is not written back. On .NET Core and later, string.GetHashCode is
            // randomized per process, so num can differ between runs for the same key while
            // staying fixed within one run. A format string that ulong.ToString rejects throws
            // FormatException.
            int num = (key % (ulong)xxbqjf.qidouc(686)).ToString(xxbqje.qidotz(48263)).GetHashCode();
            // Only the character count of num's decimal text plus the suffix matters here.
            // num.ToString() is 1 character long for 0 and 11 for -2147483648. For num = -12345 it
            // is 6, so with a suffix of length L the count is 6 + L, which is then compared with
            // the looked-up limit.
            if (string.Concat(num.ToString(), xxbqje.qidotz(48261)).ToArray().Count() < xxbqjf.qidouc(6))
            {
                // The message embeds the key after any XOR, so it reports the altered value rather
                // than the caller's.
                message = string.Format(xxbqje.qidotz(48272), key);
                message.Substring(xxbqjf.qidouc(0), message.Length - xxbqjf.qidouc(1));
                // Returning here ends the chain, so no later step and not xxbpyh.dlylmb runs. The
                // bool is whatever comparing that looked-up value with zero gives.
                return xxbqjf.qidouc(0) != 0;
            }
        }
        // Passes on the reduced and possibly XORed key, so KeyCheckStep02 starts from this step's
        // output rather than the original argument.
        return KeyCheckStep02.Check(key, text, context, out message);
    }
}
/// <summary>
/// Same shape as KeyCheckStep01, with its own lookup indexes for modulus, bound, XOR trigger, hash
/// divisor and strings.
/// </summary>
internal static class KeyCheckStep02
{
    internal static bool Check(ulong key, string text, xxbprn context, out string message)
    {
        // Unless the previous step's XOR raised it, the incoming key is already below that step's
        // modulus. If this modulus is at least as large, this reduction leaves the key unchanged.
        key %= (ulong)xxbqjf.qidouc(687);
        if (key < (ulong)xxbqjf.qidouc(688))
        {
            // Here the XOR trigger divides by the qidouc(24) value and compares the result with
            // the qidouc(4) value; KeyCheckStep04, 06, 14, 17 and 23 use the same qidouc(4) value
            // as their trigger limit.
            if (key % (ulong)xxbqjf.qidouc(24) < (ulong)xxbqjf.qidouc(4))
            {
                key ^= (ulong)xxbqjf.qidouc(689);
            }
            int num = (key % (ulong)xxbqjf.qidouc(428)).ToString(xxbqje.qidotz(48293)).GetHashCode();
            if (string.Concat(num.ToString(), xxbqje.qidotz(48315)).ToArray().Count() < xxbqjf.qidouc(6))
            {
                message = string.Format(xxbqje.qidotz(48310), key);
                message.Substring(xxbqjf.qidouc(0), message.Length - xxbqjf.qidouc(1));
                return xxbqjf.qidouc(0) != 0;
            }
        }
        return KeyCheckStep03.Check(key, text, context, out message);
    }
}
/// <summary>
/// Third link; like the others, it returns early only through the hash-length branch.
/// </summary>
internal static class KeyCheckStep03
{
    internal static bool Check(ulong key, string text, xxbprn context, out string message)
    {
        key %= (ulong)xxbqjf.qidouc(690);
        if (key < (ulong)xxbqjf.qidouc(691))
        {
            // This trigger remainder and the hash remainder below use different divisors, so they
            // are linked only through the shared key.
            if (key % (ulong)xxbqjf.qidouc(692) < (ulong)xxbqjf.qidouc(8))
            {
                key ^= (ulong)xxbqjf.qidouc(693);
            }
            int num = (key % (ulong)xxbqjf.qidouc(694)).ToString(xxbqje.qidotz(48199)).GetHashCode();
            if (string.Concat(num.ToString(), xxbqje.qidotz(48217)).ToArray().Count() < xxbqjf.qidouc(6))
            {
                message = string.Format(xxbqje.qidotz(48208), key);
                message.Substring(xxbqjf.qidouc(0), message.Length - xxbqjf.qidouc(1));
                return xxbqjf.qidouc(0) != 0;
            }
        }
        return KeyCheckStep04.Check(key, text, context, out message);
    }
}
/// <summary>
/// Fourth link, reached only when none of the first three steps returned early.
/// </summary>
internal static class KeyCheckStep04
{
    internal static bool Check(ulong key, string text, xxbprn context, out string message)
    {
        key %= (ulong)xxbqjf.qidouc(695);
        // Keys at or above this bound skip both the XOR and the hash test and pass on, reduced
        // only by the modulus.
        if (key < (ulong)xxbqjf.qidouc(696))
        {
            if (key % (ulong)xxbqjf.qidouc(697) < (ulong)xxbqjf.qidouc(4))
            {
                key ^= (ulong)xxbqjf.qidouc(698);
            }
            int num = (key % (ulong)xxbqjf.qidouc(699)).ToString(xxbqje.qidotz(48225)).GetHashCode();
            if (string.Concat(num.ToString(), xxbqje.qidotz(48231)).ToArray().Count() < xxbqjf.qidouc(6))
            {
                message = string.Format(xxbqje.qidotz(48253), key);
                message.Substring(xxbqjf.qidouc(0), message.Length - xxbqjf.qidouc(1));
                return xxbqjf.qidouc(0) != 0;
            }
        }
        return KeyCheckStep05.Check(key, text, context, out message);
    }
}
/// <summary>
/// Fifth link; its shape matches KeyCheckStep01.
/// </summary>
internal static class KeyCheckStep05
{
    internal static bool Check(ulong key, string text, xxbprn context, out string message)
    {
        key %= (ulong)xxbqjf.qidouc(700);
        if (key < (ulong)xxbqjf.qidouc(701))
        {
            // The trigger divisor here is the qidouc(421) value and the limit is the qidouc(12)
            // value; KeyCheckStep16, 19 and 22 use the same limit.
            if (key % (ulong)xxbqjf.qidouc(421) < (ulong)xxbqjf.qidouc(12))
            {
                key ^= (ulong)xxbqjf.qidouc(702);
            }
            int num = (key % (ulong)xxbqjf.qidouc(703)).ToString(xxbqje.qidotz(48141)).GetHashCode();
            if (string.Concat(num.ToString(), xxbqje.qidotz(48135)).ToArray().Count() < xxbqjf.qidouc(6))
            {
                message = string.Format(xxbqje.qidotz(48158), key);
                message.Substring(xxbqjf.qidouc(0), message.Length - xxbqjf.qidouc(1));
                return xxbqjf.qidouc(0) != 0;
            }
        }
        return KeyCheckStep06.Check(key, text, context, out message);
    }
}
/// <summary>
/// Sixth link; its hash divisor comes from index 344, outside the run of indexes this step
/// otherwise draws from.
/// </summary>
internal static class KeyCheckStep06
{
    internal static bool Check(ulong key, string text, xxbprn context, out string message)
    {
        key %= (ulong)xxbqjf.qidouc(704);
        if (key < (ulong)xxbqjf.qidouc(705))
        {
            if (key % (ulong)xxbqjf.qidouc(706) < (ulong)xxbqjf.qidouc(4))
            {
                key ^= (ulong)xxbqjf.qidouc(707);
            }
            // The remainder is reduced again before formatting, so it cannot exceed the looked-up
            // divisor, whatever the key is.
            int num = (key % (ulong)xxbqjf.qidouc(344)).ToString(xxbqje.qidotz(48163)).GetHashCode();
            if (string.Concat(num.ToString(), xxbqje.qidotz(48165)).ToArray().Count() < xxbqjf.qidouc(6))
            {
                message = string.Format(xxbqje.qidotz(48188), key);
                message.Substring(xxbqjf.qidouc(0), message.Length - xxbqjf.qidouc(1));
                return xxbqjf.qidouc(0) != 0;
            }
        }
        return KeyCheckStep07.Check(key, text, context, out message);
    }
}
/// <summary>
/// Seventh link, with an XOR trigger limit from qidouc(14), the same limit KeyCheckStep12 and 13
/// use.
/// </summary>
internal static class KeyCheckStep07
{
    internal static bool Check(ulong key, string text, xxbprn context, out string message)
    {
        key %= (ulong)xxbqjf.qidouc(708);
        if (key < (ulong)xxbqjf.qidouc(709))
        {
            if (key % (ulong)xxbqjf.qidouc(710) < (ulong)xxbqjf.qidouc(14))
            {
                key ^= (ulong)xxbqjf.qidouc(711);
            }
            // The hash of the formatted remainder is used only for its text length in the next
            // line; its value is not kept.
            int num = (key % (ulong)xxbqjf.qidouc(712)).ToString(xxbqje.qidotz(48577)).GetHashCode();
            if (string.Concat(num.ToString(), xxbqje.qidotz(48603)).ToArray().Count() < xxbqjf.qidouc(6))
            {
                message = string.Format(xxbqje.qidotz(48594), key);
                message.Substring(xxbqjf.qidouc(0), message.Length - xxbqjf.qidouc(1));
                return xxbqjf.qidouc(0) != 0;
            }
        }
        return KeyCheckStep08.Check(key, text, context, out message);
    }
}
/// <summary>
/// Eighth link; its trigger limit comes from qidouc(34), used by no other step.
/// </summary>
internal static class KeyCheckStep08
{
    internal static bool Check(ulong key, string text, xxbprn context, out string message)
    {
        key %= (ulong)xxbqjf.qidouc(713);
        // Comparing with this bound uses the key after this step's own reduction, not the value it
        // arrived with.
        if (key < (ulong)xxbqjf.qidouc(714))
        {
            if (key % (ulong)xxbqjf.qidouc(715) < (ulong)xxbqjf.qidouc(34))
            {
                key ^= (ulong)xxbqjf.qidouc(716);
            }
            int num = (key % (ulong)xxbqjf.qidouc(717)).ToString(xxbqje.qidotz(48614)).GetHashCode();
            if (string.Concat(num.ToString(), xxbqje.qidotz(48632)).ToArray().Count() < xxbqjf.qidouc(6))
            {
                message = string.Format(xxbqje.qidotz(48627), key);
                message.Substring(xxbqjf.qidouc(0), message.Length - xxbqjf.qidouc(1));
                return xxbqjf.qidouc(0) != 0;
            }
        }
        return KeyCheckStep09.Check(key, text, context, out message);
    }
}
/// <summary>
/// Ninth link, whose XOR value from qidouc(720) is reused by KeyCheckStep12.
/// </summary>
internal static class KeyCheckStep09
{
    internal static bool Check(ulong key, string text, xxbprn context, out string message)
    {
        key %= (ulong)xxbqjf.qidouc(718);
        if (key < (ulong)xxbqjf.qidouc(719))
        {
            if (key % (ulong)xxbqjf.qidouc(266) < (ulong)xxbqjf.qidouc(27))
            {
                // Because KeyCheckStep12 XORs with the same qidouc(720) value, a key that triggers
                // both steps has the same bits flipped twice, with a reduction in between.
                key ^= (ulong)xxbqjf.qidouc(720);
            }
            int num = (key % (ulong)xxbqjf.qidouc(721)).ToString(xxbqje.qidotz(48512)).GetHashCode();
            if (string.Concat(num.ToString(), xxbqje.qidotz(48518)).ToArray().Count() < xxbqjf.qidouc(6))
            {
                message = string.Format(xxbqje.qidotz(48536), key);
                message.Substring(xxbqjf.qidouc(0), message.Length - xxbqjf.qidouc(1));
                return xxbqjf.qidouc(0) != 0;
            }
        }
        return KeyCheckStep10.Check(key, text, context, out message);
    }
}
/// <summary>
/// Tenth link; its XOR value comes from qidouc(503) and its hash divisor from qidouc(135).
/// </summary>
internal static class KeyCheckStep10
{
    internal static bool Check(ulong key, string text, xxbprn context, out string message)
    {
        key %= (ulong)xxbqjf.qidouc(722);
        if (key < (ulong)xxbqjf.qidouc(723))
        {
            if (key % (ulong)xxbqjf.qidouc(724) < (ulong)xxbqjf.qidouc(35))
            {
                key ^= (ulong)xxbqjf.qidouc(503);
            }
            // Only the length of this hash's text affects control flow, so different remainders
            // whose hashes have equally long decimal forms behave the same here.
            int num = (key % (ulong)xxbqjf.qidouc(135)).ToString(xxbqje.qidotz(48553)).GetHashCode();
            if (string.Concat(num.ToString(), xxbqje.qidotz(48559)).ToArray().Count() < xxbqjf.qidouc(6))
            {
                message = string.Format(xxbqje.qidotz(48550), key);
                message.Substring(xxbqjf.qidouc(0), message.Length - xxbqjf.qidouc(1));
                return xxbqjf.qidouc(0) != 0;
            }
        }
        return KeyCheckStep11.Check(key, text, context, out message);
    }
}
/// <summary>
/// Eleventh link; its trigger limit is the qidouc(6) value, the same lookup that every step uses as
/// its length limit.
/// </summary>
internal static class KeyCheckStep11
{
    internal static bool Check(ulong key, string text, xxbprn context, out string message)
    {
        key %= (ulong)xxbqjf.qidouc(725);
        if (key < (ulong)xxbqjf.qidouc(726))
        {
            if (key % (ulong)xxbqjf.qidouc(727) < (ulong)xxbqjf.qidouc(6))
            {
                key ^= (ulong)xxbqjf.qidouc(728);
            }
            int num = (key % (ulong)xxbqjf.qidouc(729)).ToString(xxbqje.qidotz(48567)).GetHashCode();
            // The early return depends on the length of num's text, one character longer when num
            // is negative because of the minus sign, plus the suffix length.
            if (string.Concat(num.ToString(), xxbqje.qidotz(48565)).ToArray().Count() < xxbqjf.qidouc(6))
            {
                message = string.Format(xxbqje.qidotz(48460), key);
                message.Substring(xxbqjf.qidouc(0), message.Length - xxbqjf.qidouc(1));
                return xxbqjf.qidouc(0) != 0;
            }
        }
        return KeyCheckStep12.Check(key, text, context, out message);
    }
}
/// <summary>
/// Twelfth link; its bound comes from qidouc(73), outside the nearby run of indexes.
/// </summary>
internal static class KeyCheckStep12
{
    internal static bool Check(ulong key, string text, xxbprn context, out string message)
    {
        key %= (ulong)xxbqjf.qidouc(730);
        if (key < (ulong)xxbqjf.qidouc(73))
        {
            if (key % (ulong)xxbqjf.qidouc(731) < (ulong)xxbqjf.qidouc(14))
            {
                // Uses the same XOR value as KeyCheckStep09; see the note there on double
                // flipping.
                key ^= (ulong)xxbqjf.qidouc(720);
            }
            int num = (key % (ulong)xxbqjf.qidouc(732)).ToString(xxbqje.qidotz(48476)).GetHashCode();
            if (string.Concat(num.ToString(), xxbqje.qidotz(48466)).ToArray().Count() < xxbqjf.qidouc(6))
            {
                message = string.Format(xxbqje.qidotz(48490), key);
                message.Substring(xxbqjf.qidouc(0), message.Length - xxbqjf.qidouc(1));
                return xxbqjf.qidouc(0) != 0;
            }
        }
        return KeyCheckStep13.Check(key, text, context, out message);
    }
}
/// <summary>
/// Thirteenth link; its hash divisor comes from qidouc(30).
/// </summary>
internal static class KeyCheckStep13
{
    internal static bool Check(ulong key, string text, xxbprn context, out string message)
    {
        // Every key that reaches this step has already been reduced by twelve moduli, and this one
        // reduces it again.
        key %= (ulong)xxbqjf.qidouc(733);
        if (key < (ulong)xxbqjf.qidouc(734))
        {
            if (key % (ulong)xxbqjf.qidouc(735) < (ulong)xxbqjf.qidouc(14))
            {
                key ^= (ulong)xxbqjf.qidouc(736);
            }
            int num = (key % (ulong)xxbqjf.qidouc(30)).ToString(xxbqje.qidotz(48507)).GetHashCode();
            if (string.Concat(num.ToString(), xxbqje.qidotz(48505)).ToArray().Count() < xxbqjf.qidouc(6))
            {
                message = string.Format(xxbqje.qidotz(48499), key);
                message.Substring(xxbqjf.qidouc(0), message.Length - xxbqjf.qidouc(1));
                return xxbqjf.qidouc(0) != 0;
            }
        }
        return KeyCheckStep14.Check(key, text, context, out message);
    }
}
/// <summary>
/// Fourteenth link, with trigger limit qidouc(4) as in KeyCheckStep02.
/// </summary>
internal static class KeyCheckStep14
{
    internal static bool Check(ulong key, string text, xxbprn context, out string message)
    {
        key %= (ulong)xxbqjf.qidouc(737);
        if (key < (ulong)xxbqjf.qidouc(738))
        {
            if (key % (ulong)xxbqjf.qidouc(739) < (ulong)xxbqjf.qidouc(4))
            {
                key ^= (ulong)xxbqjf.qidouc(740);
            }
            // Formatting depends on the looked-up format string, so changing that entry changes
            // num and the length test for every key that reaches this line.
            int num = (key % (ulong)xxbqjf.qidouc(741)).ToString(xxbqje.qidotz(48384)).GetHashCode();
            if (string.Concat(num.ToString(), xxbqje.qidotz(48390)).ToArray().Count() < xxbqjf.qidouc(6))
            {
                message = string.Format(xxbqje.qidotz(48409), key);
                message.Substring(xxbqjf.qidouc(0), message.Length - xxbqjf.qidouc(1));
                return xxbqjf.qidouc(0) != 0;
            }
        }
        return KeyCheckStep15.Check(key, text, context, out message);
    }
}
/// <summary>
/// Fifteenth link; its trigger limit comes from qidouc(32).
/// </summary>
internal static class KeyCheckStep15
{
    internal static bool Check(ulong key, string text, xxbprn context, out string message)
    {
        key %= (ulong)xxbqjf.qidouc(742);
        if (key < (ulong)xxbqjf.qidouc(743))
        {
            // The XOR runs only for keys whose remainder is under the limit; all other keys keep
            // their reduced value.
            if (key % (ulong)xxbqjf.qidouc(744) < (ulong)xxbqjf.qidouc(32))
            {
                key ^= (ulong)xxbqjf.qidouc(745);
            }
            int num = (key % (ulong)xxbqjf.qidouc(746)).ToString(xxbqje.qidotz(48430)).GetHashCode();
            if (string.Concat(num.ToString(), xxbqje.qidotz(48428)).ToArray().Count() < xxbqjf.qidouc(6))
            {
                message = string.Format(xxbqje.qidotz(48423), key);
                message.Substring(xxbqjf.qidouc(0), message.Length - xxbqjf.qidouc(1));
                return xxbqjf.qidouc(0) != 0;
            }
        }
        return KeyCheckStep16.Check(key, text, context, out message);
    }
}
/// <summary>
/// Sixteenth link, with trigger limit qidouc(12) as in KeyCheckStep05.
/// </summary>
internal static class KeyCheckStep16
{
    internal static bool Check(ulong key, string text, xxbprn context, out string message)
    {
        key %= (ulong)xxbqjf.qidouc(747);
        if (key < (ulong)xxbqjf.qidouc(748))
        {
            if (key % (ulong)xxbqjf.qidouc(749) < (ulong)xxbqjf.qidouc(12))
            {
                key ^= (ulong)xxbqjf.qidouc(750);
            }
            int num = (key % (ulong)xxbqjf.qidouc(751)).ToString(xxbqje.qidotz(48436)).GetHashCode();
            if (string.Concat(num.ToString(), xxbqje.qidotz(48842)).ToArray().Count() < xxbqjf.qidouc(6))
            {
                // Formats the message from the key after any XOR in this step.
                message = string.Format(xxbqje.qidotz(48845), key);
                message.Substring(xxbqjf.qidouc(0), message.Length - xxbqjf.qidouc(1));
                return xxbqjf.qidouc(0) != 0;
            }
        }
        return KeyCheckStep17.Check(key, text, context, out message);
    }
}
/// <summary>
/// Seventeenth link; its hash divisor comes from qidouc(63), which KeyCheckStep21 uses as its
/// trigger divisor.
/// </summary>
internal static class KeyCheckStep17
{
    internal static bool Check(ulong key, string text, xxbprn context, out string message)
    {
        key %= (ulong)xxbqjf.qidouc(752);
        if (key < (ulong)xxbqjf.qidouc(753))
        {
            if (key % (ulong)xxbqjf.qidouc(754) < (ulong)xxbqjf.qidouc(4))
            {
                key ^= (ulong)xxbqjf.qidouc(755);
            }
            // A zero from this lookup would make the remainder throw DivideByZeroException before
            // any hashing.
            int num = (key % (ulong)xxbqjf.qidouc(63)).ToString(xxbqje.qidotz(48849)).GetHashCode();
            if (string.Concat(num.ToString(), xxbqje.qidotz(48875)).ToArray().Count() < xxbqjf.qidouc(6))
            {
                message = string.Format(xxbqje.qidotz(48866), key);
                message.Substring(xxbqjf.qidouc(0), message.Length - xxbqjf.qidouc(1));
                return xxbqjf.qidouc(0) != 0;
            }
        }
        return KeyCheckStep18.Check(key, text, context, out message);
    }
}
/// <summary>
/// Eighteenth link, with trigger limit qidouc(8) as in KeyCheckStep01 and 03.
/// </summary>
internal static class KeyCheckStep18
{
    internal static bool Check(ulong key, string text, xxbprn context, out string message)
    {
        key %= (ulong)xxbqjf.qidouc(756);
        if (key < (ulong)xxbqjf.qidouc(757))
        {
            if (key % (ulong)xxbqjf.qidouc(758) < (ulong)xxbqjf.qidouc(8))
            {
                key ^= (ulong)xxbqjf.qidouc(759);
            }
            // The remainder is not assigned back, so the key passed on is unaffected by this line.
            int num = (key % (ulong)xxbqjf.qidouc(760)).ToString(xxbqje.qidotz(48887)).GetHashCode();
            if (string.Concat(num.ToString(), xxbqje.qidotz(48885)).ToArray().Count() < xxbqjf.qidouc(6))
            {
                message = string.Format(xxbqje.qidotz(48768), key);
                message.Substring(xxbqjf.qidouc(0), message.Length - xxbqjf.qidouc(1));
                return xxbqjf.qidouc(0) != 0;
            }
        }
        return KeyCheckStep19.Check(key, text, context, out message);
    }
}
/// <summary>
/// Nineteenth link; its XOR value comes from qidouc(680).
/// </summary>
internal static class KeyCheckStep19
{
    internal static bool Check(ulong key, string text, xxbprn context, out string message)
    {
        key %= (ulong)xxbqjf.qidouc(761);
        if (key < (ulong)xxbqjf.qidouc(762))
        {
            if (key % (ulong)xxbqjf.qidouc(763) < (ulong)xxbqjf.qidouc(12))
            {
                // This XOR changes the key that KeyCheckStep20 and all later steps receive.
                key ^= (ulong)xxbqjf.qidouc(680);
            }
            int num = (key % (ulong)xxbqjf.qidouc(764)).ToString(xxbqje.qidotz(48784)).GetHashCode();
            if (string.Concat(num.ToString(), xxbqje.qidotz(48790)).ToArray().Count() < xxbqjf.qidouc(6))
            {
                message = string.Format(xxbqje.qidotz(48813), key);
                message.Substring(xxbqjf.qidouc(0), message.Length - xxbqjf.qidouc(1));
                return xxbqjf.qidouc(0) != 0;
            }
        }
        return KeyCheckStep20.Check(key, text, context, out message);
    }
}
/// <summary>
/// Twentieth link; its trigger limit comes from qidouc(35), the same limit KeyCheckStep10 uses.
/// </summary>
internal static class KeyCheckStep20
{
    internal static bool Check(ulong key, string text, xxbprn context, out string message)
    {
        // Reduction happens even when the key is already small, which keeps the steps uniform and
        // independent of what came before.
        key %= (ulong)xxbqjf.qidouc(765);
        if (key < (ulong)xxbqjf.qidouc(766))
        {
            if (key % (ulong)xxbqjf.qidouc(767) < (ulong)xxbqjf.qidouc(35))
            {
                key ^= (ulong)xxbqjf.qidouc(768);
            }
            int num = (key % (ulong)xxbqjf.qidouc(769)).ToString(xxbqje.qidotz(48822)).GetHashCode();
            if (string.Concat(num.ToString(), xxbqje.qidotz(48820)).ToArray().Count() < xxbqjf.qidouc(6))
            {
                message = string.Format(xxbqje.qidotz(48707), key);
                message.Substring(xxbqjf.qidouc(0), message.Length - xxbqjf.qidouc(1));
                return xxbqjf.qidouc(0) != 0;
            }
        }
        return KeyCheckStep21.Check(key, text, context, out message);
    }
}
/// <summary>
/// Twenty-first link; its trigger divisor reuses the qidouc(63) value from KeyCheckStep17, and its
/// hash divisor comes from qidouc(45).
/// </summary>
internal static class KeyCheckStep21
{
    internal static bool Check(ulong key, string text, xxbprn context, out string message)
    {
        key %= (ulong)xxbqjf.qidouc(770);
        if (key < (ulong)xxbqjf.qidouc(771))
        {
            // The remainder here uses the same divisor that KeyCheckStep17 applied to its hash,
            // though on a key that has since been reduced by four more moduli.
            if (key % (ulong)xxbqjf.qidouc(63) < (ulong)xxbqjf.qidouc(6))
            {
                key ^= (ulong)xxbqjf.qidouc(772);
            }
            int num = (key % (ulong)xxbqjf.qidouc(45)).ToString(xxbqje.qidotz(48720)).GetHashCode();
            if (string.Concat(num.ToString(), xxbqje.qidotz(48746)).ToArray().Count() < xxbqjf.qidouc(6))
            {
                message = string.Format(xxbqje.qidotz(48749), key);
                message.Substring(xxbqjf.qidouc(0), message.Length - xxbqjf.qidouc(1));
                return xxbqjf.qidouc(0) != 0;
            }
        }
        return KeyCheckStep22.Check(key, text, context, out message);
    }
}
/// <summary>
/// Twenty-second link, with trigger limit qidouc(12).
/// </summary>
internal static class KeyCheckStep22
{
    internal static bool Check(ulong key, string text, xxbprn context, out string message)
    {
        key %= (ulong)xxbqjf.qidouc(773);
        if (key < (ulong)xxbqjf.qidouc(774))
        {
            if (key % (ulong)xxbqjf.qidouc(775) < (ulong)xxbqjf.qidouc(12))
            {
                key ^= (ulong)xxbqjf.qidouc(776);
            }
            int num = (key % (ulong)xxbqjf.qidouc(777)).ToString(xxbqje.qidotz(48758)).GetHashCode();
            // The suffix concatenated here comes from its own lookup, so the length threshold is
            // effectively shifted by that string's length.
            if (string.Concat(num.ToString(), xxbqje.qidotz(48648)).ToArray().Count() < xxbqjf.qidouc(6))
            {
                message = string.Format(xxbqje.qidotz(48643), key);
                message.Substring(xxbqjf.qidouc(0), message.Length - xxbqjf.qidouc(1));
                return xxbqjf.qidouc(0) != 0;
            }
        }
        return KeyCheckStep23.Check(key, text, context, out message);
    }
}
/// <summary>
/// Last link; its trigger divisor comes from qidouc(142).
/// </summary>
internal static class KeyCheckStep23
{
    internal static bool Check(ulong key, string text, xxbprn context, out string message)
    {
        key %= (ulong)xxbqjf.qidouc(778);
        if (key < (ulong)xxbqjf.qidouc(779))
        {
            if (key % (ulong)xxbqjf.qidouc(142) < (ulong)xxbqjf.qidouc(4))
            {
                key ^= (ulong)xxbqjf.qidouc(780);
            }
            int num = (key % (ulong)xxbqjf.qidouc(781)).ToString(xxbqje.qidotz(48660)).GetHashCode();
            if (string.Concat(num.ToString(), xxbqje.qidotz(48682)).ToArray().Count() < xxbqjf.qidouc(6))
            {
                // The message reports the key as it stands at the end of all twenty-three
                // reductions and any XORs along the way.
                message = string.Format(xxbqje.qidotz(48685), key);
                message.Substring(xxbqjf.qidouc(0), message.Length - xxbqjf.qidouc(1));
                return xxbqjf.qidouc(0) != 0;
            }
        }
        // Keys this step does not stop are passed, along with text, context and the out message,
        // to xxbpyh.dlylmb. Its return value becomes the result of the whole chain begun at
        // KeyCheckStep01.
        return xxbpyh.dlylmb(key, text, context, out message);
    }
}
