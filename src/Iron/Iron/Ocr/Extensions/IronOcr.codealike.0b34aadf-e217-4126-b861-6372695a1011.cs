/*
 * Supplies fixed float scaling factors, one set looked up by character and one by size. Each
 * lookup first picks a five-entry row of ratios, then reads one entry at an index shifted down by
 * 8. So only indices 8 through 12 address a value, and any other index throws
 * IndexOutOfRangeException. A character with no row of its own falls back to the '@' row, and a
 * size is clamped into 4 through 13 before its row is picked. All data is static readonly and
 * built once at type initialization, and neither method writes to it, so calls need no particular
 * order.
 */
using System;
using System.Collections.Generic;



namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Character-keyed ratio lookup: thirty-nine characters, all punctuation or symbols and no
    /// letters or digits, have their own row, and every other character shares the '@' row.
    /// </summary>
    internal static class vjrtgb
    {
        /// <summary>
        /// Every row holds exactly five entries, matching the five indices 8 through 12 that aleavb
        /// accepts; position 0 is read by index 8 and position 4 by index 12, so a shorter row
        /// would make the higher indices throw.
        /// </summary>
        static readonly float[] glyphRatios01 = new float[] { 1.0f, 0.9f, 1.0f, 1.0f, 0.88f };
        static readonly float[] glyphRatios02 = new float[] { 0.9f, 1.0f, 0.9f, 0.85f, 0.9f };
        static readonly float[] glyphRatios03 = new float[] { 1.0f, 1.0f, 1.0f, 0.95f, 1.0f };
        static readonly float[] glyphRatios04 = new float[] { 1.0f, 0.85f, 1.0f, 1.0f, 0.78f };
        static readonly float[] glyphRatios05 = new float[] { 0.95f, 1.0f, 0.95f, 0.8f, 0.95f };
        static readonly float[] glyphRatios06 = new float[] { 1.0f, 1.0f, 1.0f, 0.9f, 1.0f };
        static readonly float[] glyphRatios07 = new float[] { 1.0f, 0.9f, 1.0f, 1.0f, 0.85f };
        static readonly float[] glyphRatios08 = new float[] { 0.9f, 1.0f, 0.9f, 0.85f, 0.9f };
        static readonly float[] glyphRatios09 = new float[] { 1.0f, 1.0f, 1.0f, 1.0f, 1.0f };
        static readonly float[] glyphRatios10 = new float[] { 1.0f, 0.9f, 1.0f, 1.0f, 0.88f };
        static readonly float[] glyphRatios11 = new float[] { 0.9f, 1.0f, 0.9f, 0.85f, 0.9f };
        static readonly float[] glyphRatios12 = new float[] { 1.0f, 1.0f, 1.0f, 0.95f, 1.0f };
        static readonly float[] glyphRatios13 = new float[] { 1.0f, 0.85f, 1.0f, 1.0f, 0.78f };
        static readonly float[] glyphRatios14 = new float[] { 0.95f, 1.0f, 0.95f, 0.8f, 0.95f };
        static readonly float[] glyphRatios15 = new float[] { 1.0f, 1.0f, 1.0f, 0.9f, 1.0f };
        static readonly float[] glyphRatios16 = new float[] { 1.0f, 0.9f, 1.0f, 1.0f, 0.85f };
        static readonly float[] glyphRatios17 = new float[] { 0.9f, 1.0f, 0.9f, 0.85f, 0.9f };
        static readonly float[] glyphRatios18 = new float[] { 1.0f, 1.0f, 1.0f, 1.0f, 1.0f };
        static readonly float[] glyphRatios19 = new float[] { 1.0f, 0.9f, 1.0f, 1.0f, 0.88f };
        static readonly float[] glyphRatios20 = new float[] { 0.9f, 1.0f, 0.9f, 0.85f, 0.9f };
        static readonly float[] glyphRatios21 = new float[] { 1.0f, 1.0f, 1.0f, 0.95f, 1.0f };
        static readonly float[] glyphRatios22 = new float[] { 1.0f, 0.85f, 1.0f, 1.0f, 0.78f };
        static readonly float[] glyphRatios23 = new float[] { 0.95f, 1.0f, 0.95f, 0.8f, 0.95f };
        static readonly float[] glyphRatios24 = new float[] { 1.0f, 1.0f, 1.0f, 0.9f, 1.0f };
        static readonly float[] glyphRatios25 = new float[] { 1.0f, 0.9f, 1.0f, 1.0f, 0.85f };
        static readonly float[] glyphRatios26 = new float[] { 0.9f, 1.0f, 0.9f, 0.85f, 0.9f };
        static readonly float[] glyphRatios27 = new float[] { 1.0f, 1.0f, 1.0f, 1.0f, 1.0f };
        static readonly float[] glyphRatios28 = new float[] { 1.0f, 0.9f, 1.0f, 1.0f, 0.88f };
        static readonly float[] glyphRatios29 = new float[] { 0.9f, 1.0f, 0.9f, 0.85f, 0.9f };
        /// <summary>
        /// This row backs the '@' key, which aleavb also uses as the default for any character
        /// missing from the table, so changing a value here changes the result for all of those
        /// characters at once.
        /// </summary>
        static readonly float[] glyphRatios30 = new float[] { 0.87f, 0.92f, 0.87f, 0.82f, 0.87f };
        static readonly float[] glyphRatios31 = new float[] { 0.86f, 0.92f, 0.86f, 0.81f, 0.86f };
        static readonly float[] glyphRatios32 = new float[] { 0.85f, 0.90f, 0.85f, 0.80f, 0.85f };
        static readonly float[] glyphRatios33 = new float[] { 0.85f, 0.90f, 0.85f, 0.80f, 0.85f };
        static readonly float[] glyphRatios34 = new float[] { 0.95f, 0.98f, 0.95f, 0.92f, 0.95f };
        static readonly float[] glyphRatios35 = new float[] { 0.88f, 0.91f, 0.88f, 0.86f, 0.88f };
        static readonly float[] glyphRatios36 = new float[] { 0.88f, 0.91f, 0.88f, 0.86f, 0.88f };
        static readonly float[] glyphRatios37 = new float[] { 0.94f, 0.97f, 0.94f, 0.89f, 0.94f };
        static readonly float[] glyphRatios38 = new float[] { 0.93f, 0.97f, 0.93f, 0.91f, 0.93f };
        static readonly float[] glyphRatios39 = new float[] { 0.93f, 0.97f, 0.93f, 0.91f, 0.93f };
        static readonly float[] glyphRatios40 = new float[] { 0.98f, 0.99f, 0.98f, 0.97f, 0.98f };
        static readonly float[] glyphRatios41 = new float[] { 0.83f, 0.88f, 0.83f, 0.78f, 0.83f };
        static readonly float[] glyphRatios42 = new float[] { 0.96f, 0.99f, 0.96f, 0.96f, 0.96f };
        static readonly float[] glyphRatios43 = new float[] { 0.96f, 1.00f, 0.96f, 0.95f, 0.96f };
        static readonly float[] glyphRatios44 = new float[] { 0.92f, 0.96f, 0.92f, 0.88f, 0.92f };
        static readonly float[] glyphRatios45 = new float[] { 0.92f, 0.96f, 0.92f, 0.88f, 0.92f };
        static readonly float[] glyphRatios46 = new float[] { 0.92f, 0.96f, 0.92f, 0.88f, 0.92f };
        static readonly float[] glyphRatios47 = new float[] { 0.91f, 0.95f, 0.91f, 0.87f, 0.91f };
        static readonly float[] glyphRatios48 = new float[] { 0.83f, 0.88f, 0.83f, 0.78f, 0.83f };
        static readonly float[] glyphRatios49 = new float[] { 0.88f, 0.91f, 0.88f, 0.86f, 0.88f };
        static readonly float[] glyphRatios50 = new float[] { 0.88f, 0.91f, 0.88f, 0.86f, 0.88f };
        static readonly float[] glyphRatios51 = new float[] { 0.92f, 0.96f, 0.92f, 0.88f, 0.92f };
        static readonly float[] glyphRatios52 = new float[] { 0.88f, 0.91f, 0.88f, 0.86f, 0.88f };
        static readonly float[] glyphRatios53 = new float[] { 0.88f, 0.91f, 0.88f, 0.86f, 0.88f };
        static readonly float[] glyphRatios54 = new float[] { 0.95f, 0.98f, 0.95f, 0.92f, 0.95f };
        static readonly float[] glyphRatios55 = new float[] { 0.92f, 0.96f, 0.92f, 0.88f, 0.92f };
        static readonly float[] glyphRatios56 = new float[] { 0.96f, 1.00f, 0.96f, 0.96f, 0.96f };
        static readonly float[] glyphRatios57 = new float[] { 0.85f, 0.90f, 0.85f, 0.80f, 0.85f };
        static readonly float[] glyphRatios58 = new float[] { 0.91f, 0.95f, 0.91f, 0.87f, 0.91f };
        static readonly float[] glyphRatios59 = new float[] { 0.95f, 0.98f, 0.95f, 0.92f, 0.95f };
        static readonly float[] glyphRatios60 = new float[] { 0.93f, 0.97f, 0.93f, 0.91f, 0.93f };
        static readonly float[] glyphRatios61 = new float[] { 0.95f, 0.98f, 0.95f, 0.92f, 0.95f };
        static readonly float[] glyphRatios62 = new float[] { 0.94f, 0.97f, 0.94f, 0.89f, 0.94f };
        static readonly float[] glyphRatios63 = new float[] { 0.92f, 0.96f, 0.92f, 0.88f, 0.92f };
        static readonly float[] glyphRatios64 = new float[] { 0.93f, 0.97f, 0.93f, 0.91f, 0.93f };
        static readonly float[] glyphRatios65 = new float[] { 0.91f, 0.95f, 0.91f, 0.87f, 0.91f };
        static readonly float[] glyphRatios66 = new float[] { 0.95f, 0.98f, 0.95f, 0.92f, 0.95f };
        static readonly float[] glyphRatios67 = new float[] { 0.96f, 1.00f, 0.96f, 0.96f, 0.96f };
        static readonly float[] glyphRatios68 = new float[] { 0.95f, 0.98f, 0.95f, 0.92f, 0.95f };
        static readonly float[] glyphRatios69 = new float[] { 0.85f, 0.90f, 0.85f, 0.80f, 0.85f };
        static readonly float[] glyphRatios70 = new float[] { 0.95f, 0.98f, 0.95f, 0.92f, 0.95f };
        static readonly float[] glyphRatios71 = new float[] { 0.92f, 0.96f, 0.92f, 0.88f, 0.92f };
        static readonly float[] glyphRatios72 = new float[] { 0.84f, 0.89f, 0.84f, 0.79f, 0.84f };
        static readonly float[] glyphRatios73 = new float[] { 0.93f, 0.97f, 0.93f, 0.91f, 0.93f };
        static readonly float[] glyphRatios74 = new float[] { 0.91f, 0.95f, 0.91f, 0.87f, 0.91f };
        static readonly float[] glyphRatios75 = new float[] { 0.91f, 0.95f, 0.91f, 0.87f, 0.91f };
        static readonly float[] glyphRatios76 = new float[] { 0.97f, 0.99f, 0.97f, 0.94f, 0.97f };
        static readonly float[] glyphRatios77 = new float[] { 0.97f, 0.99f, 0.97f, 0.94f, 0.97f };
        static readonly float[] glyphRatios78 = new float[] { 0.88f, 0.92f, 0.88f, 0.84f, 0.88f };
        static readonly float[] glyphRatios79 = new float[] { 0.88f, 0.92f, 0.88f, 0.84f, 0.88f };
        static readonly float[] glyphRatios80 = new float[] { 0.90f, 0.94f, 0.90f, 0.86f, 0.90f };
        static readonly float[] glyphRatios81 = new float[] { 0.84f, 0.89f, 0.84f, 0.79f, 0.84f };
        static readonly float[] glyphRatios82 = new float[] { 0.84f, 0.89f, 0.84f, 0.79f, 0.84f };
        static readonly float[] glyphRatios83 = new float[] { 0.93f, 0.97f, 0.93f, 0.91f, 0.93f };
        static readonly float[] glyphRatios84 = new float[] { 0.93f, 0.97f, 0.93f, 0.91f, 0.93f };
        static readonly float[] glyphRatios85 = new float[] { 0.83f, 0.88f, 0.83f, 0.78f, 0.83f };
        static readonly float[] glyphRatios86 = new float[] { 0.83f, 0.88f, 0.83f, 0.78f, 0.83f };
        static readonly float[] glyphRatios87 = new float[] { 0.96f, 1.00f, 0.96f, 0.96f, 0.96f };
        static readonly float[] glyphRatios88 = new float[] { 0.96f, 1.00f, 0.96f, 0.96f, 0.96f };
        static readonly float[] glyphRatios89 = new float[] { 0.91f, 0.95f, 0.91f, 0.87f, 0.91f };
        static readonly float[] glyphRatios90 = new float[] { 0.91f, 0.95f, 0.91f, 0.87f, 0.91f };
        static readonly float[] glyphRatios91 = new float[] { 0.88f, 0.92f, 0.88f, 0.84f, 0.88f };
        static readonly float[] glyphRatios92 = new float[] { 0.87f, 0.92f, 0.87f, 0.82f, 0.87f };
        static readonly float[] glyphRatios93 = new float[] { 0.83f, 0.88f, 0.83f, 0.78f, 0.83f };
        static readonly float[] glyphRatios94 = new float[] { 0.83f, 0.88f, 0.83f, 0.78f, 0.83f };
        /// <summary>
        /// C# runs static field initializers in textual order, so this dictionary must stay
        /// declared after every row it references; moved above them, it would store null for rows
        /// not yet assigned, and aleavb would then throw NullReferenceException when indexing the
        /// row. The indexer-style initializer would silently keep the last value if a key were
        /// repeated, instead of throwing as Add would.
        /// </summary>
        static readonly Dictionary<char, float[]> glyphRatioTable = new Dictionary<char, float[]>
        {
            ['@'] = glyphRatios30,
            ['#'] = glyphRatios31,
            ['$'] = glyphRatios32,
            ['%'] = glyphRatios33,
            ['&'] = glyphRatios34,
            ['('] = glyphRatios35,
            [')'] = glyphRatios36,
            ['*'] = glyphRatios37,
            ['+'] = glyphRatios38,
            ['-'] = glyphRatios39,
            ['/'] = glyphRatios41,
            [':'] = glyphRatios42,
            [';'] = glyphRatios43,
            ['<'] = glyphRatios44,
            ['='] = glyphRatios45,
            ['>'] = glyphRatios46,
            ['?'] = glyphRatios47,
            ['|'] = glyphRatios48,
            ['['] = glyphRatios49,
            [']'] = glyphRatios50,
            ['^'] = glyphRatios51,
            ['{'] = glyphRatios52,
            ['}'] = glyphRatios53,
            ['¢'] = glyphRatios54,
            ['£'] = glyphRatios55,
            ['¤'] = glyphRatios56,
            ['¥'] = glyphRatios57,
            ['§'] = glyphRatios58,
            ['©'] = glyphRatios59,
            ['¬'] = glyphRatios60,
            ['®'] = glyphRatios61,
            ['°'] = glyphRatios62,
            ['±'] = glyphRatios63,
            ['×'] = glyphRatios64,
            ['÷'] = glyphRatios65,
            ['µ'] = glyphRatios66,
            ['¶'] = glyphRatios67,
            ['€'] = glyphRatios68,
            ['™'] = glyphRatios70,
        };
        /// <summary>
        /// Returns one glyph ratio: the row comes from glyphRatioTable, or the '@' row when the
        /// character has no key, and the entry is ratios[index - 8]. Example: aleavb('$', 9) reads
        /// glyphRatios32[1] = 0.90, while aleavb('A', 8) finds no 'A' key, falls back to '@' and
        /// reads glyphRatios30[0] = 0.87.
        /// </summary>
        internal static float aleavb(char character, int index)
        {
            // The fallback uses the indexer rather than TryGetValue, so it depends on '@'
            // remaining a key; without it every unmatched character would throw
            // KeyNotFoundException.
            if (!glyphRatioTable.TryGetValue(character, out var ratios))
                ratios = glyphRatioTable['@'];
            // The index is not range-checked; an index of 7 becomes position -1 and 13 becomes
            // position 5, and both throw IndexOutOfRangeException from the array access.
            return ratios[index - 0x08];
        }
    }

    /// <summary>
    /// Size-keyed ratio lookup with thirteen rows keyed 1 through 13. Sizes 1 to 9 share identical
    /// values falling from 0.95 to 0.90, size 10 is higher at 0.98 down to 0.95, and sizes 11 to 13
    /// are lower at 0.85 down to 0.80. Within every row the ratios never rise from one position to
    /// the next.
    /// </summary>
    internal static class vjrtgc
    {
        /// <summary>
        /// Like the glyph rows, each size row has five entries that are read through indices 8
        /// through 12.
        /// </summary>
        static readonly float[] sizeRatios01 = new float[] { 0.95f, 0.94f, 0.93f, 0.92f, 0.90f };
        static readonly float[] sizeRatios02 = new float[] { 0.95f, 0.94f, 0.93f, 0.92f, 0.90f };
        static readonly float[] sizeRatios03 = new float[] { 0.95f, 0.94f, 0.93f, 0.92f, 0.90f };
        static readonly float[] sizeRatios04 = new float[] { 0.95f, 0.94f, 0.93f, 0.92f, 0.90f };
        static readonly float[] sizeRatios05 = new float[] { 0.95f, 0.94f, 0.93f, 0.92f, 0.90f };
        static readonly float[] sizeRatios06 = new float[] { 0.95f, 0.94f, 0.93f, 0.92f, 0.90f };
        static readonly float[] sizeRatios07 = new float[] { 0.95f, 0.94f, 0.93f, 0.92f, 0.90f };
        static readonly float[] sizeRatios08 = new float[] { 0.95f, 0.94f, 0.93f, 0.92f, 0.90f };
        static readonly float[] sizeRatios09 = new float[] { 0.95f, 0.94f, 0.93f, 0.92f, 0.90f };
        static readonly float[] sizeRatios10 = new float[] { 0.98f, 0.97f, 0.97f, 0.96f, 0.95f };
        static readonly float[] sizeRatios11 = new float[] { 0.85f, 0.84f, 0.83f, 0.82f, 0.80f };
        static readonly float[] sizeRatios12 = new float[] { 0.85f, 0.84f, 0.83f, 0.82f, 0.80f };
        static readonly float[] sizeRatios13 = new float[] { 0.85f, 0.84f, 0.83f, 0.82f, 0.80f };
        /// <summary>
        /// Declared after sizeRatios01 to sizeRatios13 for the same textual-order reason as
        /// glyphRatioTable, so each value is already assigned when the dictionary is built. Because
        /// ithdez clamps every size to at least 4, the rows keyed 1 to 3 are never read through it.
        /// </summary>
        static readonly Dictionary<int, float[]> sizeRatioTable = new Dictionary<int, float[]>
        {
            [0x01] = sizeRatios01,
            [0x02] = sizeRatios02,
            [0x03] = sizeRatios03,
            [0x04] = sizeRatios04,
            [0x05] = sizeRatios05,
            [0x06] = sizeRatios06,
            [0x07] = sizeRatios07,
            [0x08] = sizeRatios08,
            [0x09] = sizeRatios09,
            [0x0a] = sizeRatios10,
            [0x0b] = sizeRatios11,
            [0x0c] = sizeRatios12,
            [0x0d] = sizeRatios13,
        };
        /// <summary>
        /// Returns the ratio for a size and index after clamping the size. Examples: ithdez(2, 10)
        /// clamps 2 up to 4 and reads sizeRatios04[2] = 0.93; ithdez(20, 12) clamps 20 down to 13
        /// and reads sizeRatios13[4] = 0.80; ithdez(10, 8) reads sizeRatios10[0] = 0.98.
        /// </summary>
        internal static float ithdez(int size, int index)
        {
            // Clamps size into the range 4 to 13 inclusive. After clamping, only sizes 4 through
            // 13 are possible, and each has a row in the table, so the dictionary indexer does not
            // throw KeyNotFoundException.
            size = Math.Max(0x04, Math.Min(0x0d, size));
            // Only the size is clamped, not the index, so an index outside 8 through 12 throws
            // IndexOutOfRangeException here.
            return sizeRatioTable[size][index - 0x08];
        }
    }
}
