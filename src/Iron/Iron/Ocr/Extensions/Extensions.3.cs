/*
 * A chain of fourteen static Check methods passes a ulong, a key string and a GuardTarget from one
 * step to the next, and any step may return early. GuardStep01 to GuardStep13 share one shape.
 * Each reduces the value modulo a table constant and compares it with a threshold. If it is below,
 * the step may XOR it, formats the remainder as text, and returns the bool form of IntTable.Get(0)
 * when that text plus a suffix is shorter than IntTable.Get(7). Otherwise it calls the next step
 * with the reduced value. GuardStep14 adds the clock millisecond and consults the shared static
 * flag registered, then either returns or hands key and target to GuardFinal.Check.
 */
using System;
using System.Linq;
namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// This is the entry link of the chain: each step reaches the next one only through its final
    /// return statement.
    /// </summary>
    internal static class GuardStep01
    {
        internal static bool Check(ulong random, string key, GuardTarget target)
        {
            // Every later comparison, and the value passed on, uses this remainder rather than the
            // caller's full ulong. A zero table value here would throw DivideByZeroException.
            random %= (ulong)IntTable.Get(1052);
            // The ulong is promoted to decimal for this comparison, which represents every ulong
            // exactly, so the test cannot lose precision.
            if (random < (decimal)IntTable.Get(559))
            {
                // The XOR runs only when the inner remainder test passes. It changes both the
                // value formatted below and the value handed to GuardStep02.
                if (random % (ulong)IntTable.Get(583) < (ulong)IntTable.Get(1053))
                {
                    random ^= (ulong)IntTable.Get(1054);
                }
                // The StringTable format decides how the remainder is rendered, and so how long
                // text becomes.
                string text = (random % (ulong)IntTable.Get(1055)).ToString(StringTable.Get(6704));
                // ToArray().Count() is just the character count of the joined string. When it
                // falls below IntTable.Get(7), the chain ends here without reaching later steps or
                // GuardFinal.
                if ((text + StringTable.Get(6701)).ToArray().Count() < IntTable.Get(7))
                {
                    // The result is IntTable.Get(0) read as nonzero meaning true.
                    return IntTable.Get(0) != 0;
                }
            }
            // The reduced and possibly XORed value moves on, while key and target pass through
            // untouched.
            return GuardStep02.Check(random, key, target);
        }
    }

    internal static class GuardStep02
    {
        internal static bool Check(ulong random, string key, GuardTarget target)
        {
            // This step follows the GuardStep01 pattern with its own modulus, threshold, mask and
            // format entries. The incoming value has already been reduced once, so this is a
            // remainder of a remainder.
            random %= (ulong)IntTable.Get(1056);
            if (random < (decimal)IntTable.Get(13))
            {
                if (random % (ulong)IntTable.Get(1057) < (ulong)IntTable.Get(17))
                {
                    random ^= (ulong)IntTable.Get(1058);
                }
                string text = (random % (ulong)IntTable.Get(1059)).ToString(StringTable.Get(7107));
                if ((text + StringTable.Get(7111)).ToArray().Count() < IntTable.Get(7))
                {
                    // An early return here skips GuardStep03 through GuardFinal.
                    return IntTable.Get(0) != 0;
                }
            }
            return GuardStep03.Check(random, key, target);
        }
    }

    internal static class GuardStep03
    {
        internal static bool Check(ulong random, string key, GuardTarget target)
        {
            // As in earlier steps, a zero modulus entry would throw before any comparison is made.
            random %= (ulong)IntTable.Get(1060);
            if (random < (decimal)IntTable.Get(109))
            {
                if (random % (ulong)IntTable.Get(16) < (ulong)IntTable.Get(1061))
                {
                    random ^= (ulong)IntTable.Get(1062);
                }
                string text = (random % (ulong)IntTable.Get(1063)).ToString(StringTable.Get(7059));
                if ((text + StringTable.Get(7063)).ToArray().Count() < IntTable.Get(7))
                {
                    return IntTable.Get(0) != 0;
                }
            }
            // Key and target are still the caller's original arguments at this point.
            return GuardStep04.Check(random, key, target);
        }
    }

    internal static class GuardStep04
    {
        internal static bool Check(ulong random, string key, GuardTarget target)
        {
            random %= (ulong)IntTable.Get(1064);
            if (random < (decimal)IntTable.Get(623))
            {
                // The inner test reuses IntTable.Get(13), which GuardStep02 used as its threshold.
                // Changing that entry therefore affects both steps.
                if (random % (ulong)IntTable.Get(13) < (ulong)IntTable.Get(40))
                {
                    random ^= (ulong)IntTable.Get(1065);
                }
                string text = (random % (ulong)IntTable.Get(1066)).ToString(StringTable.Get(7044));
                if ((text + StringTable.Get(7074)).ToArray().Count() < IntTable.Get(7))
                {
                    return IntTable.Get(0) != 0;
                }
            }
            return GuardStep05.Check(random, key, target);
        }
    }

    internal static class GuardStep05
    {
        internal static bool Check(ulong random, string key, GuardTarget target)
        {
            // The value arriving here has been through four reductions and up to four XORs. Its
            // range is bounded by the previous step's modulus, or by that modulus combined with
            // the mask.
            random %= (ulong)IntTable.Get(1067);
            if (random < (decimal)IntTable.Get(23))
            {
                if (random % (ulong)IntTable.Get(76) < (ulong)IntTable.Get(1068))
                {
                    random ^= (ulong)IntTable.Get(1069);
                }
                string text = (random % (ulong)IntTable.Get(1070)).ToString(StringTable.Get(6999));
                if ((text + StringTable.Get(6987)).ToArray().Count() < IntTable.Get(7))
                {
                    return IntTable.Get(0) != 0;
                }
            }
            return GuardStep06.Check(random, key, target);
        }
    }

    internal static class GuardStep06
    {
        internal static bool Check(ulong random, string key, GuardTarget target)
        {
            // This step uses the same reduce, compare and format sequence, each with separate
            // table indices.
            random %= (ulong)IntTable.Get(1071);
            if (random < (decimal)IntTable.Get(81))
            {
                if (random % (ulong)IntTable.Get(1072) < (ulong)IntTable.Get(74))
                {
                    random ^= (ulong)IntTable.Get(1073);
                }
                string text = (random % (ulong)IntTable.Get(1074)).ToString(StringTable.Get(7012));
                if ((text + StringTable.Get(7018)).ToArray().Count() < IntTable.Get(7))
                {
                    return IntTable.Get(0) != 0;
                }
            }
            return GuardStep07.Check(random, key, target);
        }
    }

    internal static class GuardStep07
    {
        internal static bool Check(ulong random, string key, GuardTarget target)
        {
            random %= (ulong)IntTable.Get(1075);
            // The threshold is compared in decimal, as in every step, so large ulong values are
            // compared exactly.
            if (random < (decimal)IntTable.Get(1076))
            {
                if (random % (ulong)IntTable.Get(137) < (ulong)IntTable.Get(1077))
                {
                    random ^= (ulong)IntTable.Get(1078);
                }
                string text = (random % (ulong)IntTable.Get(1079)).ToString(StringTable.Get(6943));
                if ((text + StringTable.Get(6941)).ToArray().Count() < IntTable.Get(7))
                {
                    return IntTable.Get(0) != 0;
                }
            }
            return GuardStep08.Check(random, key, target);
        }
    }

    internal static class GuardStep08
    {
        internal static bool Check(ulong random, string key, GuardTarget target)
        {
            random %= (ulong)IntTable.Get(1080);
            // A value not below this threshold skips the XOR and the formatting entirely and goes
            // straight to GuardStep09.
            if (random < (decimal)IntTable.Get(121))
            {
                if (random % (ulong)IntTable.Get(1081) < (ulong)IntTable.Get(582))
                {
                    random ^= (ulong)IntTable.Get(1082);
                }
                string text = (random % (ulong)IntTable.Get(1083)).ToString(StringTable.Get(6962));
                if ((text + StringTable.Get(6966)).ToArray().Count() < IntTable.Get(7))
                {
                    return IntTable.Get(0) != 0;
                }
            }
            return GuardStep09.Check(random, key, target);
        }
    }

    internal static class GuardStep09
    {
        internal static bool Check(ulong random, string key, GuardTarget target)
        {
            random %= (ulong)IntTable.Get(1084);
            if (random < (decimal)IntTable.Get(947))
            {
                // The inner threshold IntTable.Get(1061) is also used in GuardStep03. Editing that
                // entry changes both branches.
                if (random % (ulong)IntTable.Get(574) < (ulong)IntTable.Get(1061))
                {
                    random ^= (ulong)IntTable.Get(1085);
                }
                string text = (random % (ulong)IntTable.Get(1086)).ToString(StringTable.Get(6354));
                if ((text + StringTable.Get(6361)).ToArray().Count() < IntTable.Get(7))
                {
                    return IntTable.Get(0) != 0;
                }
            }
            return GuardStep10.Check(random, key, target);
        }
    }

    internal static class GuardStep10
    {
        internal static bool Check(ulong random, string key, GuardTarget target)
        {
            random %= (ulong)IntTable.Get(1087);
            if (random < (decimal)IntTable.Get(36))
            {
                // The early-exit decision depends only on the formatted length, not on the numeric
                // value itself.
                if (random % (ulong)IntTable.Get(554) < (ulong)IntTable.Get(38))
                {
                    random ^= (ulong)IntTable.Get(1088);
                }
                string text = (random % (ulong)IntTable.Get(1089)).ToString(StringTable.Get(6350));
                if ((text + StringTable.Get(6386)).ToArray().Count() < IntTable.Get(7))
                {
                    return IntTable.Get(0) != 0;
                }
            }
            return GuardStep11.Check(random, key, target);
        }
    }

    internal static class GuardStep11
    {
        internal static bool Check(ulong random, string key, GuardTarget target)
        {
            random %= (ulong)IntTable.Get(1090);
            if (random < (decimal)IntTable.Get(135))
            {
                // The XOR mask is applied before the final modulus on the next line, so the mask
                // can change which remainder is formatted.
                if (random % (ulong)IntTable.Get(1091) < (ulong)IntTable.Get(1092))
                {
                    random ^= (ulong)IntTable.Get(1093);
                }
                string text = (random % (ulong)IntTable.Get(1094)).ToString(StringTable.Get(6383));
                if ((text + StringTable.Get(6294)).ToArray().Count() < IntTable.Get(7))
                {
                    return IntTable.Get(0) != 0;
                }
            }
            return GuardStep12.Check(random, key, target);
        }
    }

    internal static class GuardStep12
    {
        internal static bool Check(ulong random, string key, GuardTarget target)
        {
            random %= (ulong)IntTable.Get(1095);
            if (random < (decimal)IntTable.Get(92))
            {
                // IntTable.Get(137) serves here as a lower bound, but as a modulus in GuardStep07.
                if (random % (ulong)IntTable.Get(1096) < (ulong)IntTable.Get(137))
                {
                    random ^= (ulong)IntTable.Get(1097);
                }
                string text = (random % (ulong)IntTable.Get(1098)).ToString(StringTable.Get(6276));
                if ((text + StringTable.Get(6280)).ToArray().Count() < IntTable.Get(7))
                {
                    return IntTable.Get(0) != 0;
                }
            }
            return GuardStep13.Check(random, key, target);
        }
    }

    internal static class GuardStep13
    {
        internal static bool Check(ulong random, string key, GuardTarget target)
        {
            // This is the last step of the common pattern. Its outcome decides whether GuardStep14
            // runs.
            random %= (ulong)IntTable.Get(1099);
            if (random < (decimal)IntTable.Get(1100))
            {
                if (random % (ulong)IntTable.Get(820) < (ulong)IntTable.Get(1101))
                {
                    random ^= (ulong)IntTable.Get(1102);
                }
                string text = (random % (ulong)IntTable.Get(1103)).ToString(StringTable.Get(6334));
                if ((text + StringTable.Get(6315)).ToArray().Count() < IntTable.Get(7))
                {
                    return IntTable.Get(0) != 0;
                }
            }
            return GuardStep14.Check(random, key, target);
        }
    }

    internal static class GuardStep14
    {
        /// <summary>
        /// The flag is static and shared by all calls in the process, and this code never resets
        /// it. Once it is true, every later call returns from the registered branch without
        /// building a new comparison result.
        /// </summary>
        internal static bool registered;

        internal static bool Check(ulong random, string key, GuardTarget target)
        {
            // Adding DateTime.Now.Millisecond, which ranges from 0 to 999, makes the value, the
            // token and the hash codes depend on when the call happens.
            random += (ulong)DateTime.Now.Millisecond;
            // For example, if random is 42, token starts with "42". The rest comes from the
            // StringTable format filled with key and random.GetHashCode().
            string token = random.ToString() + string.Format(StringTable.Get(6232), key, random.GetHashCode());
            if (!registered)
            {
                // The token is compared with random formatted through a different StringTable
                // entry. The assignment is guarded by the if, so it can only move the flag from
                // false to true.
                registered = token == random.ToString(StringTable.Get(6261));
            }
            if (registered)
            {
                string first = string.Format(StringTable.Get(6267), random.GetHashCode());
                first.Substring(IntTable.Get(0), first.Length - IntTable.Get(1));
                // This path returns IntTable.Get(1) as a bool and does not call GuardFinal.
                return IntTable.Get(1) != 0;
            }
            // This line is reached only while registered is still false. The random value is
            // dropped here, and only key and target go on.
            return GuardFinal.Check(key, target);
        }
    }
}
