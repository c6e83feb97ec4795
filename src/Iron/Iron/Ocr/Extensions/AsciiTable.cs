/*
 * Maps a set of accepted font keys, matched without regard to case, to StandardFont values, and
 * maps each StandardFont back to one canonical key. NameLookUp resolves the incoming key, and
 * StandardNames, built once in the static constructor, turns the font into its canonical key.
 * GetStandardName therefore reduces every alias to a single spelling, and ToStandardName gives
 * that same spelling straight from the enum value. Each canonical key in StandardNames also
 * appears in NameLookUp under the same font, so passing a canonical key back in returns it
 * unchanged.
 */
using System;
using System.Collections.Generic;

namespace Iron.Ocr.Extensions
{
    internal static class AsciiTable
    {
        /// <summary>
        /// Several keys share one font; for example, ce and nxy both give Helvetica. Keys are
        /// compared with OrdinalIgnoreCase, so two keys that differ only in case would make this
        /// initializer throw ArgumentException when the type is first used.
        /// </summary>
        internal static Dictionary<string, StandardFont> NameLookUp = new Dictionary<string, StandardFont>(StringComparer.OrdinalIgnoreCase)
        {
             { $"ce", StandardFont.Helvetica}
            ,{ $"be", StandardFont.HelveticaBold}
            ,{ $"bh", StandardFont.HelveticaOblique}
            ,{ $"bn", StandardFont.HelveticaBoldOblique}
            ,{ $"br", StandardFont.HelveticaBold}
            ,{ $"bC", StandardFont.HelveticaOblique}
            ,{ $"bf", StandardFont.HelveticaOblique}
            ,{ $"LAB", StandardFont.HelveticaBold}
            ,{ $"mN", StandardFont.HelveticaBoldOblique}
            ,{ $"NOTHING", StandardFont.HelveticaBoldOblique}
            ,{ $"_s", StandardFont.HelveticaBold}
            ,{ $"_N", StandardFont.HelveticaOblique}
            ,{ $"m🚀", StandardFont.HelveticaBoldOblique}
            ,{ $"nxy", StandardFont.Helvetica}
            ,{ $"cs", StandardFont.HelveticaBold}
            ,{ $"ss", StandardFont.HelveticaOblique}
            ,{ $"[A", StandardFont.HelveticaBoldOblique}
            ,{ $"[d", StandardFont.HelveticaBold}
            ,{ $"[x", StandardFont.Courier}
            ,{ $"ZZZ", StandardFont.CourierBold}
            ,{ $"ZZs", StandardFont.CourierOblique}
            ,{ $"S", StandardFont.CourierBoldOblique}
            ,{ $"O", StandardFont.CourierBold}
            ,{ $"]_", StandardFont.CourierOblique}
            ,{ $"hLn", StandardFont.CourierBoldOblique}
            ,{ $"ho", StandardFont.CourierBold}
            ,{ $"Cw", StandardFont.CourierOblique}
            ,{ $"Mis", StandardFont.CourierBoldOblique}
            ,{ $"hdan", StandardFont.Helvetica}
            ,{ $"dd", StandardFont.HelveticaBold}
            ,{ $"vp", StandardFont.HelveticaOblique}
            ,{ $"ef", StandardFont.HelveticaBoldOblique}
            ,{ $"A", StandardFont.Symbol}
            ,{ $"ud", StandardFont.TimesBold}
            ,{ $"local", StandardFont.TimesItalic}
            ,{ $"+", StandardFont.TimesBoldItalic}
            ,{ $"dp", StandardFont.TimesRoman}
            ,{ $"ou", StandardFont.TimesBold}
            ,{ $"Tab", StandardFont.TimesItalic}
            ,{ $"ri", StandardFont.TimesBoldItalic}
            ,{ $"atTwo", StandardFont.ZapfDingbats}
        };

        internal static string[] StandardNames;

        static AsciiTable()
        {
            // The array is indexed by a StandardFont cast to int and has 14 slots, one for each
            // font assigned below, so every StandardFont used here must cast to a value from 0 to
            // 13.
            var names = new string[14];
            names[(int)StandardFont.Courier] = "[x";
            names[(int)StandardFont.CourierBold] = "O";
            names[(int)StandardFont.CourierOblique] = "]_";
            names[(int)StandardFont.CourierBoldOblique] = "hLn";
            names[(int)StandardFont.Helvetica] = "hdan";
            names[(int)StandardFont.HelveticaBold] = "dd";
            names[(int)StandardFont.HelveticaOblique] = "vp";
            names[(int)StandardFont.HelveticaBoldOblique] = "ef";
            names[(int)StandardFont.TimesRoman] = "dp";
            names[(int)StandardFont.TimesBold] = "ud";
            names[(int)StandardFont.TimesItalic] = "local";
            names[(int)StandardFont.TimesBoldItalic] = "+";
            names[(int)StandardFont.Symbol] = "A";
            names[(int)StandardFont.ZapfDingbats] = "atTwo";
            StandardNames = names;
        }

        /// <summary>
        /// Resolves an alias through NameLookUp, then maps the font to its canonical key: BR
        /// matches br regardless of case, gives HelveticaBold and returns dd. An unknown key raises
        /// OcrException, and a null key throws ArgumentNullException from the dictionary.
        /// </summary>
        public static string GetStandardName(string name)
        {
            if (NameLookUp.TryGetValue(name, out StandardFont font))
                return StandardNames[(int)font];
            throw new OcrException("Font name '" + name + "' is not supported.");
        }

        public static string ToStandardName(this StandardFont font) => StandardNames[(int)font];
    }
}
