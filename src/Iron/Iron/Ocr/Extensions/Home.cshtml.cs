using System;
using System.Linq;

namespace Iron.Ocr.Extensions;

/// <summary>
/// Stage one of a fixed chain of fourteen numbered stages and a final stage. Each stage gets the
/// seed as the previous stage left it, while label and state pass through unchanged to the end.
/// </summary>
internal static class GuardStage01
{
    /// <summary>
    /// This stage can return early only from the inner branch. Otherwise it returns whatever the
    /// next stage returns, so the first stage that exits decides the whole chain's result.
    /// </summary>
    internal static bool Evaluate(ulong seed, string label, ueubza state)
    {

        // The modulo bounds the seed before the comparison. The reduced seed, not the caller's
        // value, is forwarded, so each later stage starts from a value already narrowed by every
        // earlier stage.
        seed %= (ulong)ueuctc.gpdtll(1042);
        // Widening a ulong to decimal is exact, so this comparison has the same outcome as
        // comparing the integers directly.
        if ((decimal)seed < new decimal(ueuctc.gpdtll(1043)))
        {
            // The XOR happens only on this path. The changed seed is also what the next stage
            // receives, not just what is formatted below.
            if (seed % (ulong)ueuctc.gpdtll(124) < (ulong)ueuctc.gpdtll(645))
                seed = seed ^ (ulong)ueuctc.gpdtll(1044);

            // Both the format and the suffix on the next line come from ueuctb.gpdtli, so the
            // length tested next depends on those looked-up strings as well as on the reduced
            // seed.
            string text = (seed % (ulong)ueuctc.gpdtll(1045))
                .ToString(ueuctb.gpdtli(55856));

            // If the joined string has fewer characters than the looked-up bound, the stage
            // returns the result of comparing gpdtll(0) with zero, and no later stage runs.
            if (string.Concat(text, ueuctb.gpdtli(56051)).ToArray().Count() < ueuctc.gpdtll(7))
                return ueuctc.gpdtll(0) != 0;
        }

        return GuardStage02.Evaluate(seed, label, state);
    }
}
/// <summary>
/// Same shape as stage one, with its own table indices for modulus, threshold, divisor, bound, XOR
/// value and strings.
/// </summary>
internal static class GuardStage02
{
    internal static bool Evaluate(ulong seed, string label, ueubza state)
    {

        seed %= (ulong)ueuctc.gpdtll(1046);
        if ((decimal)seed < new decimal(ueuctc.gpdtll(546)))
        {
            if (seed % (ulong)ueuctc.gpdtll(570) < (ulong)ueuctc.gpdtll(1047))
                seed = seed ^ (ulong)ueuctc.gpdtll(1048);

            string text = (seed % (ulong)ueuctc.gpdtll(1049))
                .ToString(ueuctb.gpdtli(56013));

            if (string.Concat(text, ueuctb.gpdtli(56015)).ToArray().Count() < ueuctc.gpdtll(7))
                return ueuctc.gpdtll(0) != 0;
        }

        return GuardStage03.Evaluate(seed, label, state);
    }
}
internal static class GuardStage03
{
    internal static bool Evaluate(ulong seed, string label, ueubza state)
    {

        seed %= (ulong)ueuctc.gpdtll(1050);
        // The index used as the threshold here, 11, is used as the divisor in stage five.
        if ((decimal)seed < new decimal(ueuctc.gpdtll(11)))
        {
            if (seed % (ulong)ueuctc.gpdtll(1051) < (ulong)ueuctc.gpdtll(63))
                seed = seed ^ (ulong)ueuctc.gpdtll(1052);

            string text = (seed % (ulong)ueuctc.gpdtll(1053))
                .ToString(ueuctb.gpdtli(56025));

            if (string.Concat(text, ueuctb.gpdtli(55973)).ToArray().Count() < ueuctc.gpdtll(7))
                return ueuctc.gpdtll(0) != 0;
        }

        return GuardStage04.Evaluate(seed, label, state);
    }
}
internal static class GuardStage04
{
    internal static bool Evaluate(ulong seed, string label, ueubza state)
    {

        seed %= (ulong)ueuctc.gpdtll(1054);
        if ((decimal)seed < new decimal(ueuctc.gpdtll(96)))
        {
            // Index 1055 serves as the bound here and again in stage ten.
            if (seed % (ulong)ueuctc.gpdtll(14) < (ulong)ueuctc.gpdtll(1055))
                seed = seed ^ (ulong)ueuctc.gpdtll(1056);

            string text = (seed % (ulong)ueuctc.gpdtll(1057))
                .ToString(ueuctb.gpdtli(55984));

            if (string.Concat(text, ueuctb.gpdtli(56164)).ToArray().Count() < ueuctc.gpdtll(7))
                return ueuctc.gpdtll(0) != 0;
        }

        return GuardStage05.Evaluate(seed, label, state);
    }
}
internal static class GuardStage05
{
    internal static bool Evaluate(ulong seed, string label, ueubza state)
    {

        seed %= (ulong)ueuctc.gpdtll(1058);
        if ((decimal)seed < new decimal(ueuctc.gpdtll(613)))
        {
            // The divisor and bound here both come from small table indices. The XOR still applies
            // only when the remainder falls below the bound.
            if (seed % (ulong)ueuctc.gpdtll(11) < (ulong)ueuctc.gpdtll(26))
                seed = seed ^ (ulong)ueuctc.gpdtll(1059);

            string text = (seed % (ulong)ueuctc.gpdtll(1060))
                .ToString(ueuctb.gpdtli(56183));

            if (string.Concat(text, ueuctb.gpdtli(56155)).ToArray().Count() < ueuctc.gpdtll(7))
                return ueuctc.gpdtll(0) != 0;
        }

        return GuardStage06.Evaluate(seed, label, state);
    }
}
internal static class GuardStage06
{
    internal static bool Evaluate(ulong seed, string label, ueubza state)
    {

        seed %= (ulong)ueuctc.gpdtll(1061);
        if ((decimal)seed < new decimal(ueuctc.gpdtll(115)))
        {
            if (seed % (ulong)ueuctc.gpdtll(62) < (ulong)ueuctc.gpdtll(1062))
                seed = seed ^ (ulong)ueuctc.gpdtll(1063);

            string text = (seed % (ulong)ueuctc.gpdtll(1064))
                .ToString(ueuctb.gpdtli(56118));

            if (string.Concat(text, ueuctb.gpdtli(56114)).ToArray().Count() < ueuctc.gpdtll(7))
                return ueuctc.gpdtll(0) != 0;
        }

        return GuardStage07.Evaluate(seed, label, state);
    }
}
internal static class GuardStage07
{
    internal static bool Evaluate(ulong seed, string label, ueubza state)
    {

        seed %= (ulong)ueuctc.gpdtll(1065);
        if ((decimal)seed < new decimal(ueuctc.gpdtll(67)))
        {
            if (seed % (ulong)ueuctc.gpdtll(1066) < (ulong)ueuctc.gpdtll(60))
                seed = seed ^ (ulong)ueuctc.gpdtll(1067);

            string text = (seed % (ulong)ueuctc.gpdtll(1068))
                .ToString(ueuctb.gpdtli(56077));

            if (string.Concat(text, ueuctb.gpdtli(56311)).ToArray().Count() < ueuctc.gpdtll(7))
                return ueuctc.gpdtll(0) != 0;
        }

        return GuardStage08.Evaluate(seed, label, state);
    }
}
internal static class GuardStage08
{
    internal static bool Evaluate(ulong seed, string label, ueubza state)
    {

        seed %= (ulong)ueuctc.gpdtll(1069);
        if ((decimal)seed < new decimal(ueuctc.gpdtll(1070)))
        {
            // Index 123 is the divisor here and the bound in stage thirteen.
            if (seed % (ulong)ueuctc.gpdtll(123) < (ulong)ueuctc.gpdtll(1071))
                seed = seed ^ (ulong)ueuctc.gpdtll(1072);

            string text = (seed % (ulong)ueuctc.gpdtll(1073))
                .ToString(ueuctb.gpdtli(56258));

            if (string.Concat(text, ueuctb.gpdtli(56270)).ToArray().Count() < ueuctc.gpdtll(7))
                return ueuctc.gpdtll(0) != 0;
        }

        return GuardStage09.Evaluate(seed, label, state);
    }
}
internal static class GuardStage09
{
    internal static bool Evaluate(ulong seed, string label, ueubza state)
    {

        seed %= (ulong)ueuctc.gpdtll(1074);
        if ((decimal)seed < new decimal(ueuctc.gpdtll(580)))
        {
            if (seed % (ulong)ueuctc.gpdtll(1075) < (ulong)ueuctc.gpdtll(569))
                seed = seed ^ (ulong)ueuctc.gpdtll(1076);

            string text = (seed % (ulong)ueuctc.gpdtll(1077))
                .ToString(ueuctb.gpdtli(57708));

            if (string.Concat(text, ueuctb.gpdtli(57716)).ToArray().Count() < ueuctc.gpdtll(7))
                return ueuctc.gpdtll(0) != 0;
        }

        return GuardStage10.Evaluate(seed, label, state);
    }
}
internal static class GuardStage10
{
    internal static bool Evaluate(ulong seed, string label, ueubza state)
    {

        seed %= (ulong)ueuctc.gpdtll(1078);
        if ((decimal)seed < new decimal(ueuctc.gpdtll(941)))
        {
            // This stage reuses index 1055 as its bound but pairs it with its own divisor and XOR
            // value.
            if (seed % (ulong)ueuctc.gpdtll(561) < (ulong)ueuctc.gpdtll(1055))
                seed = seed ^ (ulong)ueuctc.gpdtll(1079);

            string text = (seed % (ulong)ueuctc.gpdtll(1080))
                .ToString(ueuctb.gpdtli(57670));

            if (string.Concat(text, ueuctb.gpdtli(57666)).ToArray().Count() < ueuctc.gpdtll(7))
                return ueuctc.gpdtll(0) != 0;
        }

        return GuardStage11.Evaluate(seed, label, state);
    }
}
internal static class GuardStage11
{
    internal static bool Evaluate(ulong seed, string label, ueubza state)
    {

        seed %= (ulong)ueuctc.gpdtll(1081);
        if ((decimal)seed < new decimal(ueuctc.gpdtll(1082)))
        {
            if (seed % (ulong)ueuctc.gpdtll(541) < (ulong)ueuctc.gpdtll(609))
                seed = seed ^ (ulong)ueuctc.gpdtll(1083);

            string text = (seed % (ulong)ueuctc.gpdtll(1084))
                .ToString(ueuctb.gpdtli(57638));

            if (string.Concat(text, ueuctb.gpdtli(57640)).ToArray().Count() < ueuctc.gpdtll(7))
                return ueuctc.gpdtll(0) != 0;
        }

        return GuardStage12.Evaluate(seed, label, state);
    }
}
internal static class GuardStage12
{
    internal static bool Evaluate(ulong seed, string label, ueubza state)
    {

        seed %= (ulong)ueuctc.gpdtll(1085);
        if ((decimal)seed < new decimal(ueuctc.gpdtll(121)))
        {
            if (seed % (ulong)ueuctc.gpdtll(1086) < (ulong)ueuctc.gpdtll(1087))
                seed = seed ^ (ulong)ueuctc.gpdtll(1088);

            string text = (seed % (ulong)ueuctc.gpdtll(1089))
                .ToString(ueuctb.gpdtli(57658));

            if (string.Concat(text, ueuctb.gpdtli(57606)).ToArray().Count() < ueuctc.gpdtll(7))
                return ueuctc.gpdtll(0) != 0;
        }

        return GuardStage13.Evaluate(seed, label, state);
    }
}
internal static class GuardStage13
{
    internal static bool Evaluate(ulong seed, string label, ueubza state)
    {

        seed %= (ulong)ueuctc.gpdtll(1090);
        if ((decimal)seed < new decimal(ueuctc.gpdtll(78)))
        {
            if (seed % (ulong)ueuctc.gpdtll(1091) < (ulong)ueuctc.gpdtll(123))
                seed = seed ^ (ulong)ueuctc.gpdtll(1092);

            string text = (seed % (ulong)ueuctc.gpdtll(1093))
                .ToString(ueuctb.gpdtli(57616));

            if (string.Concat(text, ueuctb.gpdtli(57627)).ToArray().Count() < ueuctc.gpdtll(7))
                return ueuctc.gpdtll(0) != 0;
        }

        return GuardStage14.Evaluate(seed, label, state);
    }
}
internal static class GuardStage14
{
    internal static bool Evaluate(ulong seed, string label, ueubza state)
    {

        seed %= (ulong)ueuctc.gpdtll(1094);
        if ((decimal)seed < new decimal(ueuctc.gpdtll(38)))
        {
            if (seed % (ulong)ueuctc.gpdtll(812) < (ulong)ueuctc.gpdtll(1095))
                seed = seed ^ (ulong)ueuctc.gpdtll(1096);

            string text = (seed % (ulong)ueuctc.gpdtll(1097))
                .ToString(ueuctb.gpdtli(57845));

            if (string.Concat(text, ueuctb.gpdtli(57848)).ToArray().Count() < ueuctc.gpdtll(7))
                return ueuctc.gpdtll(0) != 0;
        }

        // Stage fourteen hands off to the final stage rather than to another numbered stage.
        return GuardStageFinal.Evaluate(seed, label, state);
    }
}
/// <summary>
/// Final link in the chain. It adds time-based input and keeps a flag shared by all callers, so
/// calls with identical arguments can return different results.
/// </summary>
internal static class GuardStageFinal
{
    /// <summary>
    /// Once this method sets the flag to true, it never clears it. Later calls that reach this
    /// stage then return true without calling ueucje.bgxjxx.
    /// </summary>
    internal static bool matched;
    internal static bool Evaluate(ulong seed, string label, ueubza state)
    {

        // DateTime.Now.Millisecond ranges from 0 to 999. For example, a seed of 40 reaching this
        // line at 250 ms becomes 290, so the result can vary with the moment of the call.
        seed += (ulong)DateTime.Now.Millisecond;

        // The text is the seed's default decimal form followed by a looked-up format filled with
        // the label and the seed's hash code.
        string text = string.Concat(seed.ToString(), string.Format(ueuctb.gpdtli(57803), label, seed.GetHashCode()));
        // The comparison runs only while the flag is still false. The text is compared, ordinally
        // and case-sensitively, with the seed formatted through another looked-up format string.
        if (!matched)
            matched = (text == seed.ToString(ueuctb.gpdtli(57774)));

        if (matched)
        {
            // This is reached only when the flag is set, whether on this call or an earlier one.
            string text2 = string.Format(ueuctb.gpdtli(57768), seed.GetHashCode());
            text2.Substring(ueuctc.gpdtll(0), text2.Length - ueuctc.gpdtll(1));
            // Returns the result of comparing gpdtll(1) with zero.
            return ueuctc.gpdtll(1) != 0;
        }

        // Without a match, the decision passes to ueucje.bgxjxx with the label and state exactly
        // as the first stage received them.
        return ueucje.bgxjxx(label, state);
    }
}
