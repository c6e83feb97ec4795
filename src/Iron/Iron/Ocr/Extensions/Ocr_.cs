/*
 * Runs a ulong through twenty-three chained static Run methods, HashCheckStep1 to HashCheckStep23,
 * each of which can end the chain with a formatted code or pass an updated value on. Each step
 * reduces the value modulo a NumberTable entry and may XOR it with a mask. It then hashes a
 * formatted remainder and exits early if the hash text plus a TextTable suffix is short enough.
 * Otherwise it calls the next step with the changed value, so the order of the steps decides what
 * each one sees. The key and context arguments are only forwarded, never read, and no state is
 * shared beyond the NumberTable and TextTable lookups.
 */
namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// First link of the chain, and no step calls it, so it works on the caller's raw value rather
    /// than on one reduced by an earlier step.
    /// </summary>
    internal static class HashCheckStep1
    {
        internal static bool Run(ulong value, string key, CheckContext context, out string code)
        {
            // Reduces the raw input before any test. If this entry were 100, an input of 1234
            // would continue as 34. The reduced value is what every later step receives, and an
            // entry of zero would make this modulo throw DivideByZeroException.
            value %= (ulong)NumberTable.Get(155);
            // The value is already below the modulus here, so this test only narrows the range
            // when the threshold entry is smaller than the modulus; otherwise every value enters
            // the block.
            if (value < (ulong)NumberTable.Get(156))
            {
                // The XOR runs only when the remainder test passes. Its result is kept even if it
                // lands above the threshold or the modulus, because the next step reduces the
                // value again before testing it.
                if (value % (ulong)NumberTable.Get(157) < (ulong)NumberTable.Get(9))
                    value ^= (ulong)NumberTable.Get(158);
                // Formats the remainder with a TextTable format string and hashes the text. A
                // format string that ulong.ToString rejects throws FormatException here. On .NET
                // Core and later, string.GetHashCode is randomized per process, so the same value
                // can give a different hash, and take a different path, from one run to the next.
                var hash = (value % (ulong)NumberTable.Get(32)).ToString(TextTable.Get(1717)).GetHashCode();
                // With invariant formatting, hash.ToString() ranges from 1 character ("0") to 11
                // ("-2147483648"), and "-12345" is 6. Whether this exit fires therefore depends on
                // the size and sign of the hash plus the fixed length of the appended text.
                if ((hash.ToString() + TextTable.Get(1723)).Length < NumberTable.Get(7))
                {
                    // The reduced value fills placeholder {0} of the TextTable pattern. Only one
                    // argument is supplied, so a pattern that refers to a higher index throws
                    // FormatException.
                    code = string.Format(TextTable.Get(1724), value);
                    code.Substring(NumberTable.Get(0), code.Length - NumberTable.Get(1));
                    // The result depends only on table entry 0 and not on value, so every early
                    // exit in the chain returns the same boolean.
                    return NumberTable.Get(0) != 0;
                }
            }
            // When either test fails, the reduced and possibly XORed value goes on. Key and
            // context are passed unchanged, and code is assigned by whichever later step exits.
            return HashCheckStep2.Run(value, key, context, out code);
        }
    }

    internal static class HashCheckStep2
    {
        internal static bool Run(ulong value, string key, CheckContext context, out string code)
        {
            // Reduces what HashCheckStep1 forwarded, not the original input. A modulus larger than
            // that incoming value leaves it unchanged, so this step may test exactly the number
            // step 1 passed on.
            value %= (ulong)NumberTable.Get(159);
            if (value < (ulong)NumberTable.Get(160))
            {
                // Uses bound entry 87, the same bound as HashCheckStep4 and HashCheckStep19, while
                // its divisor and mask entries are its own.
                if (value % (ulong)NumberTable.Get(161) < (ulong)NumberTable.Get(87))
                    value ^= (ulong)NumberTable.Get(162);
                var hash = (value % (ulong)NumberTable.Get(163)).ToString(TextTable.Get(1619)).GetHashCode();
                if ((hash.ToString() + TextTable.Get(1617)).Length < NumberTable.Get(7))
                {
                    code = string.Format(TextTable.Get(1626), value);
                    code.Substring(NumberTable.Get(0), code.Length - NumberTable.Get(1));
                    return NumberTable.Get(0) != 0;
                }
            }
            // Forwards the value after this step's reduction and optional XOR, so a change to any
            // entry used above also shifts the input of every later step.
            return HashCheckStep3.Run(value, key, context, out code);
        }
    }

    internal static class HashCheckStep3
    {
        internal static bool Run(ulong value, string key, CheckContext context, out string code)
        {
            value %= (ulong)NumberTable.Get(164);
            // Threshold entry 165 is shared with HashCheckStep7, so changing it moves the range
            // tested in both steps.
            if (value < (ulong)NumberTable.Get(165))
            {
                // Takes its divisor from entry 81 rather than from its own run of entries 164 to
                // 167, so editing entry 81 changes this test as well as any other use of that
                // entry.
                if (value % (ulong)NumberTable.Get(81) < (ulong)NumberTable.Get(22))
                    value ^= (ulong)NumberTable.Get(166);
                var hash = (value % (ulong)NumberTable.Get(167)).ToString(TextTable.Get(1609)).GetHashCode();
                if ((hash.ToString() + TextTable.Get(1615)).Length < NumberTable.Get(7))
                {
                    code = string.Format(TextTable.Get(1648), value);
                    code.Substring(NumberTable.Get(0), code.Length - NumberTable.Get(1));
                    return NumberTable.Get(0) != 0;
                }
            }
            // The call happens whether the threshold test failed or the length test failed, so
            // both cases reach HashCheckStep4 with the same reduced value.
            return HashCheckStep4.Run(value, key, context, out code);
        }
    }

    internal static class HashCheckStep4
    {
        internal static bool Run(ulong value, string key, CheckContext context, out string code)
        {
            value %= (ulong)NumberTable.Get(168);
            // Entry 169 bounds the range that can reach the hash and the early exit in this step;
            // values at or above it go straight on.
            if (value < (ulong)NumberTable.Get(169))
            {
                if (value % (ulong)NumberTable.Get(170) < (ulong)NumberTable.Get(87))
                    value ^= (ulong)NumberTable.Get(171);
                // Only the remainder modulo entry 172 is formatted and hashed. Within one process,
                // any two values that agree modulo that entry get the same hash and the same exit
                // decision.
                var hash = (value % (ulong)NumberTable.Get(172)).ToString(TextTable.Get(1639)).GetHashCode();
                if ((hash.ToString() + TextTable.Get(1567)).Length < NumberTable.Get(7))
                {
                    code = string.Format(TextTable.Get(1546), value);
                    code.Substring(NumberTable.Get(0), code.Length - NumberTable.Get(1));
                    return NumberTable.Get(0) != 0;
                }
            }
            return HashCheckStep5.Run(value, key, context, out code);
        }
    }

    internal static class HashCheckStep5
    {
        internal static bool Run(ulong value, string key, CheckContext context, out string code)
        {
            value %= (ulong)NumberTable.Get(173);
            if (value < (ulong)NumberTable.Get(174))
            {
                // Compared against entry 11, the bound also used by HashCheckStep22 and
                // HashCheckStep23.
                if (value % (ulong)NumberTable.Get(175) < (ulong)NumberTable.Get(11))
                    value ^= (ulong)NumberTable.Get(176);
                var hash = (value % (ulong)NumberTable.Get(177)).ToString(TextTable.Get(1593)).GetHashCode();
                if ((hash.ToString() + TextTable.Get(1596)).Length < NumberTable.Get(7))
                {
                    code = string.Format(TextTable.Get(1573), value);
                    code.Substring(NumberTable.Get(0), code.Length - NumberTable.Get(1));
                    return NumberTable.Get(0) != 0;
                }
            }
            // HashCheckStep6 receives this step's reduced value, so its modulus entry 178 acts on
            // a number already below entry 173.
            return HashCheckStep6.Run(value, key, context, out code);
        }
    }

    internal static class HashCheckStep6
    {
        internal static bool Run(ulong value, string key, CheckContext context, out string code)
        {
            value %= (ulong)NumberTable.Get(178);
            if (value < (ulong)NumberTable.Get(179))
            {
                // Shares bound entry 22 with HashCheckStep3, so changing that entry alters the XOR
                // condition in both steps.
                if (value % (ulong)NumberTable.Get(180) < (ulong)NumberTable.Get(22))
                    value ^= (ulong)NumberTable.Get(181);
                // The format string here comes from TextTable entry 2010, and it decides the exact
                // text hashed for this step's remainder.
                var hash = (value % (ulong)NumberTable.Get(182)).ToString(TextTable.Get(2010)).GetHashCode();
                if ((hash.ToString() + TextTable.Get(2013)).Length < NumberTable.Get(7))
                {
                    code = string.Format(TextTable.Get(1990), value);
                    code.Substring(NumberTable.Get(0), code.Length - NumberTable.Get(1));
                    return NumberTable.Get(0) != 0;
                }
            }
            return HashCheckStep7.Run(value, key, context, out code);
        }
    }

    internal static class HashCheckStep7
    {
        internal static bool Run(ulong value, string key, CheckContext context, out string code)
        {
            value %= (ulong)NumberTable.Get(183);
            // Reuses threshold entry 165 from HashCheckStep3, but applies it after reducing by
            // entry 183, so the same bound covers a different share of this step's range.
            if (value < (ulong)NumberTable.Get(165))
            {
                // Uses bound entry 37, shared with HashCheckStep12.
                if (value % (ulong)NumberTable.Get(184) < (ulong)NumberTable.Get(37))
                    value ^= (ulong)NumberTable.Get(185);
                var hash = (value % (ulong)NumberTable.Get(186)).ToString(TextTable.Get(2042)).GetHashCode();
                if ((hash.ToString() + TextTable.Get(2044)).Length < NumberTable.Get(7))
                {
                    code = string.Format(TextTable.Get(2025), value);
                    code.Substring(NumberTable.Get(0), code.Length - NumberTable.Get(1));
                    return NumberTable.Get(0) != 0;
                }
            }
            return HashCheckStep8.Run(value, key, context, out code);
        }
    }

    internal static class HashCheckStep8
    {
        internal static bool Run(ulong value, string key, CheckContext context, out string code)
        {
            value %= (ulong)NumberTable.Get(187);
            if (value < (ulong)NumberTable.Get(188))
            {
                // Uses bound entry 28, as HashCheckStep9 and HashCheckStep21 do, so one table
                // change affects the XOR decision in three steps.
                if (value % (ulong)NumberTable.Get(189) < (ulong)NumberTable.Get(28))
                    value ^= (ulong)NumberTable.Get(190);
                var hash = (value % (ulong)NumberTable.Get(191)).ToString(TextTable.Get(1944)).GetHashCode();
                // Same length rule as the other steps: the exit fires only when the hash digits
                // plus this step's TextTable suffix stay under entry 7.
                if ((hash.ToString() + TextTable.Get(1969)).Length < NumberTable.Get(7))
                {
                    code = string.Format(TextTable.Get(1978), value);
                    code.Substring(NumberTable.Get(0), code.Length - NumberTable.Get(1));
                    return NumberTable.Get(0) != 0;
                }
            }
            return HashCheckStep9.Run(value, key, context, out code);
        }
    }

    internal static class HashCheckStep9
    {
        internal static bool Run(ulong value, string key, CheckContext context, out string code)
        {
            value %= (ulong)NumberTable.Get(192);
            // Threshold entry 193 is applied after reduction by entry 192, so only values in that
            // reduced range reach the hash.
            if (value < (ulong)NumberTable.Get(193))
            {
                if (value % (ulong)NumberTable.Get(194) < (ulong)NumberTable.Get(28))
                    value ^= (ulong)NumberTable.Get(195);
                var hash = (value % (ulong)NumberTable.Get(196)).ToString(TextTable.Get(1961)).GetHashCode();
                if ((hash.ToString() + TextTable.Get(1965)).Length < NumberTable.Get(7))
                {
                    code = string.Format(TextTable.Get(1870), value);
                    code.Substring(NumberTable.Get(0), code.Length - NumberTable.Get(1));
                    return NumberTable.Get(0) != 0;
                }
            }
            return HashCheckStep10.Run(value, key, context, out code);
        }
    }

    internal static class HashCheckStep10
    {
        internal static bool Run(ulong value, string key, CheckContext context, out string code)
        {
            value %= (ulong)NumberTable.Get(197);
            if (value < (ulong)NumberTable.Get(198))
            {
                // Entry 7 serves here both as the remainder bound and as the length limit two
                // lines below, so a change to it moves both tests at once.
                if (value % (ulong)NumberTable.Get(199) < (ulong)NumberTable.Get(7))
                    value ^= (ulong)NumberTable.Get(200);
                // Hash modulus entry 54 is also the XOR divisor in HashCheckStep23.
                var hash = (value % (ulong)NumberTable.Get(54)).ToString(TextTable.Get(1917)).GetHashCode();
                if ((hash.ToString() + TextTable.Get(1889)).Length < NumberTable.Get(7))
                {
                    code = string.Format(TextTable.Get(1794), value);
                    code.Substring(NumberTable.Get(0), code.Length - NumberTable.Get(1));
                    return NumberTable.Get(0) != 0;
                }
            }
            return HashCheckStep11.Run(value, key, context, out code);
        }
    }

    internal static class HashCheckStep11
    {
        internal static bool Run(ulong value, string key, CheckContext context, out string code)
        {
            value %= (ulong)NumberTable.Get(201);
            if (value < (ulong)NumberTable.Get(202))
            {
                // Uses bound entry 4, which no other step in this chain uses for this comparison.
                if (value % (ulong)NumberTable.Get(203) < (ulong)NumberTable.Get(4))
                    value ^= (ulong)NumberTable.Get(204);
                var hash = (value % (ulong)NumberTable.Get(205)).ToString(TextTable.Get(1841)).GetHashCode();
                if ((hash.ToString() + TextTable.Get(1845)).Length < NumberTable.Get(7))
                {
                    code = string.Format(TextTable.Get(1238), value);
                    code.Substring(NumberTable.Get(0), code.Length - NumberTable.Get(1));
                    return NumberTable.Get(0) != 0;
                }
            }
            // Forwards to HashCheckStep12 with the value reduced by entry 201, so
            // HashCheckStep12's modulus acts on that smaller range.
            return HashCheckStep12.Run(value, key, context, out code);
        }
    }

    internal static class HashCheckStep12
    {
        internal static bool Run(ulong value, string key, CheckContext context, out string code)
        {
            value %= (ulong)NumberTable.Get(206);
            if (value < (ulong)NumberTable.Get(207))
            {
                // Bound entry 37, shared with HashCheckStep7.
                if (value % (ulong)NumberTable.Get(208) < (ulong)NumberTable.Get(37))
                    value ^= (ulong)NumberTable.Get(209);
                var hash = (value % (ulong)NumberTable.Get(210)).ToString(TextTable.Get(1221)).GetHashCode();
                if ((hash.ToString() + TextTable.Get(1225)).Length < NumberTable.Get(7))
                {
                    code = string.Format(TextTable.Get(1266), value);
                    code.Substring(NumberTable.Get(0), code.Length - NumberTable.Get(1));
                    return NumberTable.Get(0) != 0;
                }
            }
            return HashCheckStep13.Run(value, key, context, out code);
        }
    }

    internal static class HashCheckStep13
    {
        internal static bool Run(ulong value, string key, CheckContext context, out string code)
        {
            value %= (ulong)NumberTable.Get(211);
            if (value < (ulong)NumberTable.Get(212))
            {
                // Divisor entry 23 and bound entry 131 come from outside this step's run of
                // entries 211 to 214. Entry 131 is also HashCheckStep20's bound.
                if (value % (ulong)NumberTable.Get(23) < (ulong)NumberTable.Get(131))
                    value ^= (ulong)NumberTable.Get(213);
                var hash = (value % (ulong)NumberTable.Get(214)).ToString(TextTable.Get(1176)).GetHashCode();
                if ((hash.ToString() + TextTable.Get(1180)).Length < NumberTable.Get(7))
                {
                    code = string.Format(TextTable.Get(1157), value);
                    code.Substring(NumberTable.Get(0), code.Length - NumberTable.Get(1));
                    return NumberTable.Get(0) != 0;
                }
            }
            return HashCheckStep14.Run(value, key, context, out code);
        }
    }

    internal static class HashCheckStep14
    {
        internal static bool Run(ulong value, string key, CheckContext context, out string code)
        {
            value %= (ulong)NumberTable.Get(215);
            if (value < (ulong)NumberTable.Get(216))
            {
                // Divisor entry 75 sits outside this step's run of entries 215 to 218, and bound
                // entry 7 is the same entry as the length limit below.
                if (value % (ulong)NumberTable.Get(75) < (ulong)NumberTable.Get(7))
                    value ^= (ulong)NumberTable.Get(217);
                var hash = (value % (ulong)NumberTable.Get(218)).ToString(TextTable.Get(1967)).GetHashCode();
                if ((hash.ToString() + TextTable.Get(1878)).Length < NumberTable.Get(7))
                {
                    code = string.Format(TextTable.Get(1886), value);
                    code.Substring(NumberTable.Get(0), code.Length - NumberTable.Get(1));
                    return NumberTable.Get(0) != 0;
                }
            }
            return HashCheckStep15.Run(value, key, context, out code);
        }
    }

    internal static class HashCheckStep15
    {
        internal static bool Run(ulong value, string key, CheckContext context, out string code)
        {
            value %= (ulong)NumberTable.Get(219);
            if (value < (ulong)NumberTable.Get(220))
            {
                // Bound entry 7 again ties the XOR condition to the length limit used for the
                // early exit.
                if (value % (ulong)NumberTable.Get(221) < (ulong)NumberTable.Get(7))
                    value ^= (ulong)NumberTable.Get(222);
                // Hashes the remainder modulo entry 135, which lies outside this step's run of
                // entries 219 to 222.
                var hash = (value % (ulong)NumberTable.Get(135)).ToString(TextTable.Get(1891)).GetHashCode();
                if ((hash.ToString() + TextTable.Get(1898)).Length < NumberTable.Get(7))
                {
                    code = string.Format(TextTable.Get(1811), value);
                    code.Substring(NumberTable.Get(0), code.Length - NumberTable.Get(1));
                    return NumberTable.Get(0) != 0;
                }
            }
            return HashCheckStep16.Run(value, key, context, out code);
        }
    }

    internal static class HashCheckStep16
    {
        internal static bool Run(ulong value, string key, CheckContext context, out string code)
        {
            value %= (ulong)NumberTable.Get(223);
            if (value < (ulong)NumberTable.Get(224))
            {
                // Bound entry 67, shared with HashCheckStep17.
                if (value % (ulong)NumberTable.Get(225) < (ulong)NumberTable.Get(67))
                    value ^= (ulong)NumberTable.Get(226);
                var hash = (value % (ulong)NumberTable.Get(227)).ToString(TextTable.Get(1847)).GetHashCode();
                if ((hash.ToString() + TextTable.Get(1854)).Length < NumberTable.Get(7))
                {
                    code = string.Format(TextTable.Get(1831), value);
                    code.Substring(NumberTable.Get(0), code.Length - NumberTable.Get(1));
                    return NumberTable.Get(0) != 0;
                }
            }
            return HashCheckStep17.Run(value, key, context, out code);
        }
    }

    internal static class HashCheckStep17
    {
        internal static bool Run(ulong value, string key, CheckContext context, out string code)
        {
            value %= (ulong)NumberTable.Get(228);
            if (value < (ulong)NumberTable.Get(229))
            {
                // Bound entry 67, shared with HashCheckStep16, so the two adjacent steps change
                // together if it is edited.
                if (value % (ulong)NumberTable.Get(230) < (ulong)NumberTable.Get(67))
                    value ^= (ulong)NumberTable.Get(231);
                var hash = (value % (ulong)NumberTable.Get(232)).ToString(TextTable.Get(1227)).GetHashCode();
                if ((hash.ToString() + TextTable.Get(1249)).Length < NumberTable.Get(7))
                {
                    code = string.Format(TextTable.Get(1257), value);
                    code.Substring(NumberTable.Get(0), code.Length - NumberTable.Get(1));
                    return NumberTable.Get(0) != 0;
                }
            }
            return HashCheckStep18.Run(value, key, context, out code);
        }
    }

    internal static class HashCheckStep18
    {
        internal static bool Run(ulong value, string key, CheckContext context, out string code)
        {
            value %= (ulong)NumberTable.Get(233);
            if (value < (ulong)NumberTable.Get(234))
            {
                // Bound entry 9, shared with HashCheckStep1.
                if (value % (ulong)NumberTable.Get(235) < (ulong)NumberTable.Get(9))
                    value ^= (ulong)NumberTable.Get(236);
                var hash = (value % (ulong)NumberTable.Get(237)).ToString(TextTable.Get(1182)).GetHashCode();
                if ((hash.ToString() + TextTable.Get(1204)).Length < NumberTable.Get(7))
                {
                    code = string.Format(TextTable.Get(1212), value);
                    code.Substring(NumberTable.Get(0), code.Length - NumberTable.Get(1));
                    return NumberTable.Get(0) != 0;
                }
            }
            return HashCheckStep19.Run(value, key, context, out code);
        }
    }

    internal static class HashCheckStep19
    {
        internal static bool Run(ulong value, string key, CheckContext context, out string code)
        {
            value %= (ulong)NumberTable.Get(238);
            if (value < (ulong)NumberTable.Get(239))
            {
                // Bound entry 87, shared with HashCheckStep2 and HashCheckStep4.
                if (value % (ulong)NumberTable.Get(240) < (ulong)NumberTable.Get(87))
                    value ^= (ulong)NumberTable.Get(241);
                var hash = (value % (ulong)NumberTable.Get(242)).ToString(TextTable.Get(1105)).GetHashCode();
                if ((hash.ToString() + TextTable.Get(1112)).Length < NumberTable.Get(7))
                {
                    code = string.Format(TextTable.Get(1089), value);
                    code.Substring(NumberTable.Get(0), code.Length - NumberTable.Get(1));
                    return NumberTable.Get(0) != 0;
                }
            }
            return HashCheckStep20.Run(value, key, context, out code);
        }
    }

    internal static class HashCheckStep20
    {
        internal static bool Run(ulong value, string key, CheckContext context, out string code)
        {
            value %= (ulong)NumberTable.Get(243);
            if (value < (ulong)NumberTable.Get(244))
            {
                // Bound entry 131, shared with HashCheckStep13.
                if (value % (ulong)NumberTable.Get(245) < (ulong)NumberTable.Get(131))
                    value ^= (ulong)NumberTable.Get(246);
                var hash = (value % (ulong)NumberTable.Get(247)).ToString(TextTable.Get(1125)).GetHashCode();
                if ((hash.ToString() + TextTable.Get(1027)).Length < NumberTable.Get(7))
                {
                    code = string.Format(TextTable.Get(1028), value);
                    code.Substring(NumberTable.Get(0), code.Length - NumberTable.Get(1));
                    return NumberTable.Get(0) != 0;
                }
            }
            return HashCheckStep21.Run(value, key, context, out code);
        }
    }

    internal static class HashCheckStep21
    {
        internal static bool Run(ulong value, string key, CheckContext context, out string code)
        {
            value %= (ulong)NumberTable.Get(248);
            if (value < (ulong)NumberTable.Get(249))
            {
                // Bound entry 28, shared with HashCheckStep8 and HashCheckStep9.
                if (value % (ulong)NumberTable.Get(250) < (ulong)NumberTable.Get(28))
                    value ^= (ulong)NumberTable.Get(251);
                var hash = (value % (ulong)NumberTable.Get(252)).ToString(TextTable.Get(1081)).GetHashCode();
                if ((hash.ToString() + TextTable.Get(1495)).Length < NumberTable.Get(7))
                {
                    code = string.Format(TextTable.Get(1503), value);
                    code.Substring(NumberTable.Get(0), code.Length - NumberTable.Get(1));
                    return NumberTable.Get(0) != 0;
                }
            }
            return HashCheckStep22.Run(value, key, context, out code);
        }
    }

    internal static class HashCheckStep22
    {
        internal static bool Run(ulong value, string key, CheckContext context, out string code)
        {
            value %= (ulong)NumberTable.Get(253);
            if (value < (ulong)NumberTable.Get(254))
            {
                // Bound entry 11, shared with HashCheckStep5 and HashCheckStep23.
                if (value % (ulong)NumberTable.Get(255) < (ulong)NumberTable.Get(11))
                    value ^= (ulong)NumberTable.Get(256);
                var hash = (value % (ulong)NumberTable.Get(257)).ToString(TextTable.Get(1107)).GetHashCode();
                if ((hash.ToString() + TextTable.Get(1111)).Length < NumberTable.Get(7))
                {
                    code = string.Format(TextTable.Get(1136), value);
                    code.Substring(NumberTable.Get(0), code.Length - NumberTable.Get(1));
                    return NumberTable.Get(0) != 0;
                }
            }
            return HashCheckStep23.Run(value, key, context, out code);
        }
    }

    internal static class HashCheckStep23
    {
        internal static bool Run(ulong value, string key, CheckContext context, out string code)
        {
            value %= (ulong)NumberTable.Get(258);
            if (value < (ulong)NumberTable.Get(259))
            {
                // Divisor entry 54 doubles as HashCheckStep10's hash modulus, and bound entry 11
                // is shared with HashCheckStep5 and HashCheckStep22.
                if (value % (ulong)NumberTable.Get(54) < (ulong)NumberTable.Get(11))
                    value ^= (ulong)NumberTable.Get(260);
                var hash = (value % (ulong)NumberTable.Get(261)).ToString(TextTable.Get(1127)).GetHashCode();
                if ((hash.ToString() + TextTable.Get(1131)).Length < NumberTable.Get(7))
                {
                    code = string.Format(TextTable.Get(1132), value);
                    code.Substring(NumberTable.Get(0), code.Length - NumberTable.Get(1));
                    return NumberTable.Get(0) != 0;
                }
            }
            // If none of the twenty-three early exits fired, the out code and the return value
            // both come from HashCheckStep24.Run, which gets the value after every reduction
            // above.
            return HashCheckStep24.Run(value, key, context, out code);
        }
    }
}
