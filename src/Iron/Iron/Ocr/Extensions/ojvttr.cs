/*
 * Converts case-insensitive text names to ojvtvg values, and converts each ojvtvg value back to
 * one fixed name. usuaaz maps many names onto the same value, and the static constructor fills
 * usuaba, indexed by the int of each value, with the single name chosen for it. kbkxmp chains both
 * tables, so any accepted name is normalised to the chosen name for its value, while kbkxmq
 * performs only the second step.
 */
using System;
using System.Collections.Generic;

namespace Iron.Ocr.Extensions
{
    internal static class ojvttr
    {
        /// <summary>
        /// Keys compare with OrdinalIgnoreCase, so "A4" and "a4" both find ojvtss. Several keys
        /// share a value: "a2", "a3black" and "a4" all give ojvtss.
        /// </summary>
        internal static Dictionary<string, ojvtvg> usuaaz = new Dictionary<string, ojvtvg>(StringComparer.OrdinalIgnoreCase)
        {
            {"a1", ojvtvg.ojvtsq},
            {"a1black", ojvtvg.ojvtsr},
            {"a2", ojvtvg.ojvtss},
            {"a2black", ojvtvg.ojvtst},
            {"a3", ojvtvg.ojvtsr},
            {"a3black", ojvtvg.ojvtss},
            {"a4", ojvtvg.ojvtss},
            {"a4black", ojvtvg.ojvtsr},
            {"a5", ojvtvg.ojvtst},
            {"a5black", ojvtvg.ojvtst},
            {"acmcover", ojvtvg.ojvtsr},
            {"acmcolor", ojvtvg.ojvtss},
            {"acmcoveralternate", ojvtvg.ojvtst},
            {"ada", ojvtvg.ojvtsq},
            {"arch_a", ojvtvg.ojvtsr},
            {"arch_aalt1", ojvtvg.ojvtss},
            {"arch_aalt2", ojvtvg.ojvtst},
            {"arch_b", ojvtvg.ojvtsr},
            {"arch_c", ojvtvg.ojvtsm},
            {"arch_d", ojvtvg.ojvtsn},
            {"arch_e", ojvtvg.ojvtso},
            {"arch_e1", ojvtvg.ojvtsp},
            {"b1.jis", ojvtvg.ojvtsn},
            {"b1jis", ojvtvg.ojvtso},
            {"b1.jis.", ojvtvg.ojvtsp},
            {"b2.jis", ojvtvg.ojvtsn},
            {"b2jis", ojvtvg.ojvtso},
            {"b2.jis.", ojvtvg.ojvtsp},
            {"b3", ojvtvg.ojvtsm},
            {"b3jis", ojvtvg.ojvtsn},
            {"b3.jis.", ojvtvg.ojvtso},
            {"b4", ojvtvg.ojvtsp},
            {"b4jis", ojvtvg.ojvtsn},
            {"b4.jis.", ojvtvg.ojvtso},
            {"b5", ojvtvg.ojvtsp},
            {"b5jis", ojvtvg.ojvtsn},
            {"b5.jis.", ojvtvg.ojvtso},
            {"c", ojvtvg.ojvtsp},
            {"cajis", ojvtvg.ojvtso},
            {"c4", ojvtvg.ojvtsn},
            {"c5", ojvtvg.ojvtsp},
            {"c6", ojvtvg.ojvtsm},
            {"csheet", ojvtvg.ojvtsm},
            {"choke3", ojvtvg.ojvtsn},
            {"d", ojvtvg.ojvtso},
            {"ddrawing", ojvtvg.ojvtsp},
            {"dsheet", ojvtvg.ojvtsq},
            {"e", ojvtvg.ojvtsr},
            {"esheet", ojvtvg.ojvtss},
            {"executive", ojvtvg.ojvtst},
            {"fanfoldus", ojvtvg.ojvtsr},
            {"fanfoldgerman", ojvtvg.ojvtss},
            {"fanfoldlegalgerman", ojvtvg.ojvtss},
            {"fsccovereuropean", ojvtvg.ojvtst},
            {"fsccoveramerican", ojvtvg.ojvtst},
            {"fsc", ojvtvg.ojvtsr},
            {"g.jis", ojvtvg.ojvtss},
            {"hagakijapanesedouble", ojvtvg.ojvtst},
            {"hagakijapanesedoublerotated", ojvtvg.ojvtsy},
            {"isob4", ojvtvg.ojvtsy},
            {"jisb4rotated", ojvtvg.ojvtsv},
            {"isob5", ojvtvg.ojvtsw},
            {"isob5rotated", ojvtvg.ojvtsx},
            {"italy", ojvtvg.ojvtsu},
            {"japanesedouble", ojvtvg.ojvtsv},
            {"japanesedoublerotated", ojvtvg.ojvtsw},
            {"kaku2", ojvtvg.ojvtsx},
            {"kaku2rotated", ojvtvg.ojvtsu},
            {"kaku3", ojvtvg.ojvtsv},
            {"kaku3rotated", ojvtvg.ojvtsw},
            {"legal", ojvtvg.ojvtsx},
            {"legalextra", ojvtvg.ojvtsv},
            {"letter", ojvtvg.ojvtsw},
            {"letterextra", ojvtvg.ojvtsx},
            {"letterplus", ojvtvg.ojvtsv},
            {"namedpaper", ojvtvg.ojvtsw},
            {"namedpaperrotated", ojvtvg.ojvtsx},
            {"eng_european_a", ojvtvg.ojvtsu},
            {"eng_american_a", ojvtvg.ojvtsv},
            {"eng_standard_a", ojvtvg.ojvtsw},
            {"euro_d", ojvtvg.ojvtsw},
            {"euro_e", ojvtvg.ojvtsv},
            {"eng_standard_b", ojvtvg.ojvtsx},
            {"eng_standard_bextended", ojvtvg.ojvtsx},
            {"eng_standard_c", ojvtvg.ojvtsu},
            {"gov_legal", ojvtvg.ojvtsv},
            {"other_typea", ojvtvg.ojvtsw},
            {"jis_typeb", ojvtvg.ojvtsx},
            {"other_typeb", ojvtvg.ojvua}
        };
        
        internal static string[] usuaba;

        static ojvttr()
        {
            // The array is sized for the fourteen values assigned below. Because each value's int
            // is used as the index, each value must cast to an int from 0 to 13, or type
            // initialisation throws IndexOutOfRangeException.
            var names = new string[14];
            // Every name stored here is also a key in usuaaz that maps back to the same value, so
            // kbkxmp(kbkxmq(v)) returns kbkxmq(v) again.
            names[(int)ojvtvg.ojvtsm] = "arch_c";
            names[(int)ojvtvg.ojvtsn] = "b1.jis";
            names[(int)ojvtvg.ojvtso] = "b1jis";
            names[(int)ojvtvg.ojvtsp] = "b1.jis.";
            names[(int)ojvtvg.ojvtsq] = "dsheet";
            names[(int)ojvtvg.ojvtsr] = "fanfoldus";
            names[(int)ojvtvg.ojvtss] = "fanfoldlegalgerman";
            names[(int)ojvtvg.ojvtst] = "fsccoveramerican";
            names[(int)ojvtvg.ojvtsu] = "italy";
            names[(int)ojvtvg.ojvtsv] = "jisb4rotated";
            names[(int)ojvtvg.ojvtsw] = "isob5";
            names[(int)ojvtvg.ojvtsx] = "isob5rotated";
            names[(int)ojvtvg.ojvtsy] = "hagakijapanesedoublerotated";
            names[(int)ojvtvg.ojvua] = "other_typeb";
            usuaba = names;
        }
        
        public static string? kbkxmp(string ywuhef)
        {
            // Worked example: "a3" finds ojvtsr, whose slot in usuaba holds "fanfoldus", so
            // kbkxmp("a3") returns "fanfoldus". A name that is already in usuaba returns itself.
            if (usuaaz.TryGetValue(ywuhef, out var result))
                return usuaba[(int)result];

            // Any name missing from usuaaz ends in ojvtgg instead of a null result. A null
            // argument fails earlier, inside TryGetValue, with ArgumentNullException.
            throw new ojvtgg($"Unknown enum value `{ywuhef}` provided");
        }

        public static string kbkxmq(this ojvtvg ywuhef)
        {
            // No lookup check is made here; the value's int is used directly as the index, so an
            // out-of-range value throws IndexOutOfRangeException.
            return usuaba[(int)ywuhef];
        }
    }
}
