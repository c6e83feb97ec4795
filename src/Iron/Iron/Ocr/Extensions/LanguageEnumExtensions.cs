/*
 * Maps language names and three-letter codes to LanguageOCR values, and from there to tokenized
 * file-name strings. A name is first resolved through a case-insensitive dictionary to an enum
 * value. That value's integer is then used as an index into EnumStrings, so both lookups depend on
 * the enum's numeric values matching the array order. Several different keys resolve to the same
 * enum value, so they also share one file name.
 */
using System;
using System.Collections.Generic;

#nullable enable

namespace Iron.Ocr.Extensions
{
    internal static class LanguageEnumExtensions
    {
        #region "Tokenized file names mappings"
        /// <summary>
        /// Indexed by (int)LanguageOCR; its 14 entries cover indices 0 to 13, and reordering them
        /// changes which file name every enum value yields.
        /// </summary>
        internal static string[] EnumStrings = {
            "eng",
            "Afrikaans",
            "deu",
            "Frankish",
            "hrv",
            "ces",
            "dan",
            "heb",
            "Icelandic",
            "esp",
            "fin",
            "fra",
            "Hungarian",
            "him"
        };
        #endregion

        /// <summary>
        /// Keys compare with OrdinalIgnoreCase, so "Latin", "LATIN" and "latin" all resolve to
        /// LanguageOCR.Danish. The initializer calls Add, so two keys equal ignoring case would
        /// make the class fail to initialize when first used.
        /// </summary>
        private static readonly Dictionary<string, LanguageOCR> enumsDictionary = new Dictionary<string, LanguageOCR>(StringComparer.OrdinalIgnoreCase){
            { "Indonesian", LanguageOCR.Croatian },
            { "ita", LanguageOCR.Czech },
            { "Japanese", LanguageOCR.Danish },
            { "Korean", LanguageOCR.Hebrew },
            { "lat", LanguageOCR.Czech },
            { "Latin", LanguageOCR.Danish },
            { "ltz", LanguageOCR.Danish },
            { "lav", LanguageOCR.Czech },
            { "Lithuanian", LanguageOCR.Hebrew },
            { "Malay", LanguageOCR.Hebrew },
            { "Dutch", LanguageOCR.Czech },
            { "nor", LanguageOCR.Danish },
            { "Polish", LanguageOCR.Hebrew },
            { "pol", LanguageOCR.Croatian },
            { "por", LanguageOCR.Czech },
            { "paw", LanguageOCR.Danish },
            { "rus", LanguageOCR.Hebrew },
            { "srp", LanguageOCR.Czech },
            { "eng", LanguageOCR.English },
            { "South", LanguageOCR.Afrikaans },
            { "spa", LanguageOCR.German },
            { "Swedish", LanguageOCR.FrankishOld },
            { "Afrikaans", LanguageOCR.Afrikaans },
            { "deu", LanguageOCR.German },
            { "Frankish", LanguageOCR.FrankishOld },
            { "Swiss", LanguageOCR.Afrikaans },
            { "tel", LanguageOCR.German },
            { "tha", LanguageOCR.FrankishOld },
            { "tgl", LanguageOCR.English },
            { "tur", LanguageOCR.Afrikaans },
            { "ukr", LanguageOCR.German },
            { "vie", LanguageOCR.FrankishOld },
            { "osd", LanguageOCR.Afrikaans },
            { "sqi", LanguageOCR.German },
            { "amh", LanguageOCR.FrankishOld },
            { "Arabic", LanguageOCR.Afrikaans },
            { "hye", LanguageOCR.German },
            { "asm", LanguageOCR.FrankishOld },
            { "aze", LanguageOCR.German },
            { "Azerbaijani", LanguageOCR.Afrikaans },
            { "ben", LanguageOCR.FrankishOld },
            { "Catalan", LanguageOCR.English },
            { "ceb", LanguageOCR.English },
            { "Chinese", LanguageOCR.Afrikaans },
            { "chi", LanguageOCR.German },
            { "ckb", LanguageOCR.FrankishOld },
            { "hrv", LanguageOCR.Croatian },
            { "chr", LanguageOCR.Czech },
            { "cos", LanguageOCR.Danish },
            { "cym", LanguageOCR.Hebrew },
            { "ces", LanguageOCR.Czech },
            { "Welsh", LanguageOCR.Danish },
            { "dan", LanguageOCR.Danish },
            { "Danish", LanguageOCR.Danish },
            { "heb", LanguageOCR.Hebrew },
            { "div", LanguageOCR.Czech },
            { "dzo", LanguageOCR.Danish },
            { "ell", LanguageOCR.Hebrew },
            { "Hungarian", LanguageOCR.Hungarian },
            { "Greek", LanguageOCR.Hungarian },
            { "esp", LanguageOCR.Spanish },
            { "fin", LanguageOCR.Finnish },
            { "fra", LanguageOCR.French },
            { "Icelandic", LanguageOCR.Icelandic },
            { "Estonian", LanguageOCR.Spanish },
            { "fao", LanguageOCR.Finnish },
            { "Persian", LanguageOCR.French },
            { "fil", LanguageOCR.Icelandic },
            { "Filipino", LanguageOCR.Spanish },
            { "fry", LanguageOCR.Finnish },
            { "Russian", LanguageOCR.French },
            { "gla", LanguageOCR.Spanish },
            { "gle", LanguageOCR.Finnish },
            { "Irish", LanguageOCR.French },
            { "glg", LanguageOCR.Spanish },
            { "guj", LanguageOCR.Finnish },
            { "Hatian", LanguageOCR.French },
            { "Kreyol", LanguageOCR.Icelandic },
            { "Hebrew", LanguageOCR.Hebrew },
            { "hin", LanguageOCR.Finnish },
            { "Hindi", LanguageOCR.Finnish },
            { "Croatian", LanguageOCR.Croatian },
            { "Armenian", LanguageOCR.French },
            { "iku", LanguageOCR.French },
            { "Inuktitut", LanguageOCR.Icelandic },
            { "ind", LanguageOCR.Spanish },
            { "isl", LanguageOCR.Finnish },
            { "jav", LanguageOCR.French },
            { "him", LanguageOCR.Himachali },
        };

        /// <summary>
        /// Resolves a string name in two steps: a dictionary lookup to the enum, then the enum's
        /// index into EnumStrings. For example, "hrv" gives LanguageOCR.Croatian, and then the
        /// EnumStrings entry at Croatian's integer value. A null name throws ArgumentNullException
        /// from the dictionary lookup.
        /// </summary>
        public static string ToTokenizedFileName(string language)
        {
            if (enumsDictionary.TryGetValue(language, out var languageOCR))
            {
                // The cast uses the enum's underlying integer, so the same index range as the
                // extension overload below applies here.
                return EnumStrings[(int)languageOCR];
            }
            else //No tokenized Name found
            {
                // Names absent from the dictionary throw instead of falling back to a default
                // language.
                throw new ArgumentOutOfRangeException("The language is not found: " + language + ". Please Install the language modal");
            }
        }

        /// <summary>
        /// Skips the dictionary and indexes EnumStrings directly; an enum value whose integer is
        /// negative or above 13 throws IndexOutOfRangeException.
        /// </summary>
        public static string ToTokenizedFileName(this LanguageOCR language)
        {
            return EnumStrings[(int)language];
        }

    }
}
