/*
 * Holds two private helper classes nested inside ueubxo: one tests text against a regular
 * expression, the other maps OcrLanguage values to short code strings. Both take their pattern and
 * codes from ueuctb.gpdtli with a fixed number, so the actual text lives there. Each base language
 * in the table (Afrikaans, Danish, German, English, Spanish and French) has several variants, and
 * all variants of one language share the same code. A language missing from the table gets one
 * shared fallback string.
 */
using IronOcr;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Iron.Ocr.Extensions
{
    internal partial class ueubxo
    {
        private partial class lfvdsi
        {
            private static bool fwxdtr(string text)
            {
                // The pattern is fetched again on every call, because nothing here stores it.
                string pattern = ueuctb.gpdtli(61296);
                // Regex.IsMatch returns true if the pattern matches anywhere in the text, unless
                // the pattern itself is anchored. A null text throws ArgumentNullException.
                return Regex.IsMatch(text, pattern);
            }
        }
        /// <summary>
        /// Gives each mapped OcrLanguage its code, building the table once per instance.
        /// </summary>
        private class lfvdsj
        {
            /// <summary>
            /// The keys are object, so enum values are boxed. A boxed int with the same numeric
            /// value is a different key and falls through to the fallback.
            /// </summary>
            private Dictionary<object, string> languageCodes;
            /// <summary>
            /// A repeated key in this initializer would throw ArgumentException at construction, so
            /// each variant appears only once.
            /// </summary>
            public lfvdsj()
            { languageCodes = new Dictionary<object, string>() { { IronOcr.OcrLanguage.Afrikaans, ueuctb.gpdtli(61304) }, { IronOcr.OcrLanguage.Afrikaans_Best, ueuctb.gpdtli(61304) }, { IronOcr.OcrLanguage.Afrikaans_Fast, ueuctb.gpdtli(61304) }, { IronOcr.OcrLanguage.Danish, ueuctb.gpdtli(61266) }, { IronOcr.OcrLanguage.Danish_Best, ueuctb.gpdtli(61266) }, { IronOcr.OcrLanguage.Danish_Fast, ueuctb.gpdtli(61266) }, { IronOcr.OcrLanguage.Danish_Legacy, ueuctb.gpdtli(61266) }, { IronOcr.OcrLanguage.German, ueuctb.gpdtli(61279) }, { IronOcr.OcrLanguage.German_Frakturschrift, ueuctb.gpdtli(61279) }, { IronOcr.OcrLanguage.German_Frakturschrift_Fast, ueuctb.gpdtli(61279) }, { IronOcr.OcrLanguage.German_Fast, ueuctb.gpdtli(61279) }, { IronOcr.OcrLanguage.German_Legacy, ueuctb.gpdtli(61279) }, { IronOcr.OcrLanguage.German_Legacy_Fast, ueuctb.gpdtli(61279) }, { IronOcr.OcrLanguage.German_Legacy_Grid, ueuctb.gpdtli(61279) }, { IronOcr.OcrLanguage.English, ueuctb.gpdtli(61234) }, { IronOcr.OcrLanguage.English_SmallImage, ueuctb.gpdtli(61234) }, { IronOcr.OcrLanguage.English_Legacy, ueuctb.gpdtli(61234) }, { IronOcr.OcrLanguage.English_Best, ueuctb.gpdtli(61234) }, { IronOcr.OcrLanguage.English_Best_SmallImage, ueuctb.gpdtli(61234) }, { IronOcr.OcrLanguage.English_Legacy_SmallImage, ueuctb.gpdtli(61234) }, { IronOcr.OcrLanguage.English_Fast, ueuctb.gpdtli(61234) }, { IronOcr.OcrLanguage.English_Legacy_Grid, ueuctb.gpdtli(61234) }, { IronOcr.OcrLanguage.English_Legacy_Fast, ueuctb.gpdtli(61234) }, { IronOcr.OcrLanguage.English_Legacy_Fast_SmallImage, ueuctb.gpdtli(61234) }, { IronOcr.OcrLanguage.English_Legacy_Best, ueuctb.gpdtli(61234) }, { IronOcr.OcrLanguage.English_Legacy_Best_SmallImage, ueuctb.gpdtli(61234) }, { IronOcr.OcrLanguage.Spanish, ueuctb.gpdtli(61247) }, { IronOcr.OcrLanguage.Spanish_Best, ueuctb.gpdtli(61247) }, { IronOcr.OcrLanguage.Spanish_Fast, ueuctb.gpdtli(61247) }, { IronOcr.OcrLanguage.Spanish_Legacy, ueuctb.gpdtli(61247) }, { IronOcr.OcrLanguage.Spanish_Legacy_Best, ueuctb.gpdtli(61247) }, { IronOcr.OcrLanguage.Spanish_Legacy_Fast, ueuctb.gpdtli(61247) }, { IronOcr.OcrLanguage.French, ueuctb.gpdtli(61202) }, { IronOcr.OcrLanguage.French_Best, ueuctb.gpdtli(61202) }, { IronOcr.OcrLanguage.French_Fast, ueuctb.gpdtli(61202) }, { IronOcr.OcrLanguage.French_Legacy, ueuctb.gpdtli(61202) }, { IronOcr.OcrLanguage.French_Legacy_Best, ueuctb.gpdtli(61202) }, { IronOcr.OcrLanguage.French_Legacy_Fast, ueuctb.gpdtli(61202) } }; }
            /// <summary>
            /// For example, German_Legacy_Grid returns the same string as German. A null language
            /// makes ContainsKey throw ArgumentNullException.
            /// </summary>
            public string lwjtlp(object language)
            { if (languageCodes.ContainsKey(language)) return languageCodes[language]; else return ueuctb.gpdtli(61415); }
        }
    }
}
