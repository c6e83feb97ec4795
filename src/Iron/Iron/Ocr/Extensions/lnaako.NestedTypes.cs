/*
 * Groups helper types nested in lnaako. A Deconstruct method unpacks the four fields of xmcsfp
 * into text, bounds, confidence and index. A record struct pairs a text with its list of xmcsfp
 * words. A map folds OcrLanguage variants into one base-language group name. The xmcsft part holds
 * three string-to-string dictionaries.
 */
using System;
using System.Collections.Generic;
using IronOcr;
using EvtaLiaware.Drawing;

namespace Iron.Ocr.Extensions
{
    internal partial class lnaako
    {
        private partial struct xmcsfp : IEquatable<lnaako.xmcsfp>
        {
            /// <summary>
            /// Allows positional deconstruction such as var (t, b, c, i) = item, in the order of
            /// the out parameters. Being readonly, it cannot change this, so it runs on readonly
            /// instances without a defensive copy.
            /// </summary>
            public readonly void Deconstruct(out string text, out Rectangle bounds, out float confidence, out int index)
            {
                text = this.apbelr;
                bounds = this.apbels;
                confidence = this.apbelt;
                index = this.apbelu;
            }
        }

        /// <summary>
        /// Record struct equality compares Text by value but Words by list reference, so two
        /// instances holding equal but separate lists are not equal.
        /// </summary>
        private record struct TextWithWords(string Text, List<lnaako.xmcsfp> Words);

        private class LanguageGroupMap
        {
            /// <summary>
            /// Keys are typed object, so lookups use boxed Equals; a boxed int with the same
            /// numeric value as an OcrLanguage member does not match it.
            /// </summary>
            private Dictionary<object, string> languageGroups;

            public LanguageGroupMap()
            {
                // Every Best, Fast, Alphabet, Script and Legacy variant maps to its base name,
                // e.g. BasqueLegacyFast gives "Basque"; languages not listed here have no group.
                this.languageGroups = new Dictionary<object, string>
                {
                    { OcrLanguage.Afrikaans, "Afrikaans" },
                    { OcrLanguage.AfrikaansBest, "Afrikaans" },
                    { OcrLanguage.AfrikaansFast, "Afrikaans" },
                    { OcrLanguage.Albanian, "Albanian" },
                    { OcrLanguage.AlbanianBest, "Albanian" },
                    { OcrLanguage.AlbanianFast, "Albanian" },
                    { OcrLanguage.AlbanianAlphabet, "Albanian" },
                    { OcrLanguage.AlbanianAlphabetBest, "Albanian" },
                    { OcrLanguage.Arabic, "Arabic" },
                    { OcrLanguage.ArabicBest, "Arabic" },
                    { OcrLanguage.ArabicFast, "Arabic" },
                    { OcrLanguage.ArabicAlphabet, "Arabic" },
                    { OcrLanguage.ArabicAlphabetBest, "Arabic" },
                    { OcrLanguage.ArabicAlphabetFast, "Arabic" },
                    { OcrLanguage.Basque, "Basque" },
                    { OcrLanguage.BasqueBest, "Basque" },
                    { OcrLanguage.BasqueFast, "Basque" },
                    { OcrLanguage.BasqueAlphabet, "Basque" },
                    { OcrLanguage.BasqueAlphabetBest, "Basque" },
                    { OcrLanguage.BasqueAlphabetFast, "Basque" },
                    { OcrLanguage.BasqueScript, "Basque" },
                    { OcrLanguage.BasqueScriptBest, "Basque" },
                    { OcrLanguage.BasqueScriptFast, "Basque" },
                    { OcrLanguage.BasqueLegacy, "Basque" },
                    { OcrLanguage.BasqueLegacyBest, "Basque" },
                    { OcrLanguage.BasqueLegacyFast, "Basque" },
                    { OcrLanguage.Belarusian, "Belarusian" },
                    { OcrLanguage.BelarusianBest, "Belarusian" },
                    { OcrLanguage.BelarusianFast, "Belarusian" },
                    { OcrLanguage.BelarusianAlphabet, "Belarusian" },
                    { OcrLanguage.BelarusianAlphabetBest, "Belarusian" },
                    { OcrLanguage.BelarusianAlphabetFast, "Belarusian" },
                    { OcrLanguage.Indian, "Indian" },
                    { OcrLanguage.IndianBest, "Indian" },
                    { OcrLanguage.IndianFast, "Indian" },
                    { OcrLanguage.IndianAlphabet, "Indian" },
                    { OcrLanguage.IndianAlphabetBest, "Indian" },
                    { OcrLanguage.IndianAlphabetFast, "Indian" }
                };
            }

            /// <summary>
            /// Unlisted languages yield null rather than an exception, so callers must check for
            /// null before using the result.
            /// </summary>
            public string GetGroup(object language)
            {
                if (this.languageGroups.ContainsKey(language))
                {
                    return this.languageGroups[language];
                }
                return null;
            }
        }

        private partial class xmcsft
        {
            /// <summary>
            /// None of the three dictionaries has an initializer, so each is null until it is
            /// assigned.
            /// </summary>
            private Dictionary<string, string> gwkuxn;

            private Dictionary<string, string> gwkuxo;

            private Dictionary<string, string> gwkuxp;
        }
    }
}
