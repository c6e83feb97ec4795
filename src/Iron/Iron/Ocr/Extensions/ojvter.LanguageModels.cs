/*
 * Maps language codes and OCR language values to lookup strings, and finds the model and data
 * files the OCR code loads. qvkdbp.Resolve picks one of three dictionaries by code length and a
 * regex test, and LanguageScriptMap keys strings by IronOcr.OcrLanguage; both return a fixed
 * fallback on a miss. ModelFileLocator builds ojvtyv and ojvtyp objects and reads text and XML,
 * each from a path given by ResolvePath. ResolvePath prefers the configured models directory and
 * otherwise probes three base directories in turn, throwing when none holds the file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using System.Xml.XPath;
namespace Iron.Ocr.Extensions
{
    internal partial class ojvter
    {
        private partial class qvkdbp
        {
            /// <summary>
            /// Codes of the wdvcwd(4) length are looked up upper-cased in xbehmo. Codes of the
            /// wdvcwd(6) length go to xbehmq as given when they match the pattern, and upper-cased
            /// to xbehmp otherwise. Any other length, or a miss, returns the fallback string
            /// instead of throwing. A null code throws at the Length access.
            /// </summary>
            public string Resolve(string code)
            {
                if (code.Length == ojvtzi.wdvcwd(4) && xbehmo.ContainsKey(code.ToUpper()))
                {
                    return xbehmo[code.ToUpper()];
                }

                if (code.Length == ojvtzi.wdvcwd(6))
                {
                    // The same regex test chooses the table for this key check and for the read
                    // below, so a key that passes the check is always read from the table that was
                    // checked.
                    if (qvkdbp.MatchesPattern(code) ? xbehmq.ContainsKey(code) : xbehmp.ContainsKey(code.ToUpper()))
                    {
                        if (!qvkdbp.MatchesPattern(code))
                        {
                            return xbehmp[code.ToUpper()];
                        }

                        // Pattern-matching codes keep their case, so xbehmq keys must be stored
                        // exactly as callers pass them.
                        return xbehmq[code];
                    }
                }

                return ojvtzh.wdvcvz(45137);
            }

            private static bool MatchesPattern(string code)
            {
                string pattern = ojvtzh.wdvcvz(45129);
                // Static Regex.IsMatch uses the library's regex cache, so repeated calls do not
                // rebuild the pattern.
                return Regex.IsMatch(code, pattern);
            }
        }

        private class LanguageScriptMap
        {
            /// <summary>
            /// Keys are boxed OcrLanguage values. A boxed enum equals only a boxed value of the
            /// same enum type, so passing the underlying integer finds nothing.
            /// </summary>
            private Dictionary<object, string> scripts;

            public LanguageScriptMap() : base()
            {
                // Languages share strings in groups; for example, every Russian, Ukrainian and
                // Bulgarian entry maps to the same value. Only the listed variants are keys, so
                // GermanFast, which is absent, gets GetScript's fallback.
                this.scripts = new Dictionary<object, string>
{
{ IronOcr.OcrLanguage.English, ojvtzh.wdvcvz(45174) },
{ IronOcr.OcrLanguage.EnglishBest, ojvtzh.wdvcvz(45174) },
{ IronOcr.OcrLanguage.EnglishFast, ojvtzh.wdvcvz(45174) },
{ IronOcr.OcrLanguage.French, ojvtzh.wdvcvz(45179) },
{ IronOcr.OcrLanguage.FrenchBest, ojvtzh.wdvcvz(45179) },
{ IronOcr.OcrLanguage.FrenchFast, ojvtzh.wdvcvz(45179) },
{ IronOcr.OcrLanguage.GermanBest, ojvtzh.wdvcvz(45179) },
{ IronOcr.OcrLanguage.German, ojvtzh.wdvcvz(45179) },
{ IronOcr.OcrLanguage.SpanishBest, ojvtzh.wdvcvz(45157) },
{ IronOcr.OcrLanguage.SpanishFast, ojvtzh.wdvcvz(45157) },
{ IronOcr.OcrLanguage.PortugueseBest, ojvtzh.wdvcvz(45157) },
{ IronOcr.OcrLanguage.PortugueseFast, ojvtzh.wdvcvz(45157) },
{ IronOcr.OcrLanguage.ItalianBest, ojvtzh.wdvcvz(45157) },
{ IronOcr.OcrLanguage.ItalianFast, ojvtzh.wdvcvz(45157) },
{ IronOcr.OcrLanguage.Russian, ojvtzh.wdvcvz(45160) },
{ IronOcr.OcrLanguage.RussianBest, ojvtzh.wdvcvz(45160) },
{ IronOcr.OcrLanguage.RussianFast, ojvtzh.wdvcvz(45160) },
{ IronOcr.OcrLanguage.UkrainianBest, ojvtzh.wdvcvz(45160) },
{ IronOcr.OcrLanguage.UkrainianFast, ojvtzh.wdvcvz(45160) },
{ IronOcr.OcrLanguage.BulgarianBest, ojvtzh.wdvcvz(45160) },
{ IronOcr.OcrLanguage.BulgarianFast, ojvtzh.wdvcvz(45160) },
{ IronOcr.OcrLanguage.SerbianBest, ojvtzh.wdvcvz(45160) },
{ IronOcr.OcrLanguage.SerbianFast, ojvtzh.wdvcvz(45160) },
{ IronOcr.OcrLanguage.BelarusianBest, ojvtzh.wdvcvz(45160) },
{ IronOcr.OcrLanguage.BelarusianFast, ojvtzh.wdvcvz(45160) },
{ IronOcr.OcrLanguage.MacedonianBest, ojvtzh.wdvcvz(45160) },
{ IronOcr.OcrLanguage.ArabicBest, ojvtzh.wdvcvz(45165) },
{ IronOcr.OcrLanguage.ArabicFast, ojvtzh.wdvcvz(45165) },
{ IronOcr.OcrLanguage.PersianBest, ojvtzh.wdvcvz(45165) },
{ IronOcr.OcrLanguage.PersianFast, ojvtzh.wdvcvz(45165) },
{ IronOcr.OcrLanguage.UrduBest, ojvtzh.wdvcvz(45165) },
{ IronOcr.OcrLanguage.UrduFast, ojvtzh.wdvcvz(45165) },
{ IronOcr.OcrLanguage.ChineseSimplifiedBest, ojvtzh.wdvcvz(45210) },
{ IronOcr.OcrLanguage.ChineseSimplifiedFast, ojvtzh.wdvcvz(45210) },
{ IronOcr.OcrLanguage.ChineseTraditionalBest, ojvtzh.wdvcvz(45210) },
{ IronOcr.OcrLanguage.ChineseTraditionalFast, ojvtzh.wdvcvz(45210) },
{ IronOcr.OcrLanguage.JapaneseBest, ojvtzh.wdvcvz(45210) },
{ IronOcr.OcrLanguage.JapaneseFast, ojvtzh.wdvcvz(45210) }
};
            }

            /// <summary>
            /// An unlisted language returns a fixed fallback rather than throwing. A null language
            /// makes ContainsKey throw ArgumentNullException.
            /// </summary>
            public string GetScript(object language)
            {
                if (this.scripts.ContainsKey(language))
                {
                    return this.scripts[language];
                }

                return ojvtzh.wdvcvz(45197);
            }
        }
    }
    internal class ModelFileLocator
    {
        public ojvtyv LoadModels(string languageCode, bool languageSpecific)
        {
            // The fixed default file names are used only when languageCode equals this code and
            // languageSpecific is false.
            if (languageCode == ojvtzh.wdvcvz(2946) && !languageSpecific)
            {
                ojvtyx defaultDetector = new ojvtyx(this.ResolvePath(ojvtzh.wdvcvz(2143), ojvtzh.wdvcvz(2121)), ojvtza.Cpu);
                ojvtyy defaultRecognizer = new ojvtyy(this.ResolvePath(ojvtzh.wdvcvz(2190), ojvtzh.wdvcvz(2250)), this.ResolvePath(ojvtzh.wdvcvz(2273), ojvtzh.wdvcvz(2327)), ojvtza.Cpu);
                return new ojvtyv(defaultDetector, defaultRecognizer);
            }

            // Every other case uses a different fixed detector file, and both recognizer file
            // names are languageCode plus a fixed suffix. Every model here is built with
            // ojvtza.Cpu.
            ojvtyx detector = new ojvtyx(this.ResolvePath(ojvtzh.wdvcvz(2143), ojvtzh.wdvcvz(2453)), ojvtza.Cpu);
            ojvtyy recognizer = new ojvtyy(this.ResolvePath(ojvtzh.wdvcvz(2190), languageCode + ojvtzh.wdvcvz(2484)), this.ResolvePath(ojvtzh.wdvcvz(2273), languageCode + ojvtzh.wdvcvz(2473)), ojvtza.Cpu);
            return new ojvtyv(detector, recognizer);
        }

        public string ReadLanguageText(string languageCode)
        {
            // The file name is languageCode plus a fixed suffix, and ResolvePath has already
            // confirmed that the file exists.
            string path = this.ResolvePath(ojvtzh.wdvcvz(5654), languageCode + ojvtzh.wdvcvz(5641));
            return File.ReadAllText(path);
        }

        public ojvtyp LoadClassifier()
        {
            return new ojvtyp(this.ResolvePath(ojvtzh.wdvcvz(5686), ojvtzh.wdvcvz(5693)));
        }

        public string[] ReadCharacterList()
        {
            XDocument document = XDocument.Load(this.ResolvePath(ojvtzh.wdvcvz(5720), ojvtzh.wdvcvz(5725)));
            // If the XPath selects no element, or the element lacks the attribute, this chain
            // throws NullReferenceException.
            string value = document.XPathSelectElement(ojvtzh.wdvcvz(5752)).Attribute(ojvtzh.wdvcvz(5782)).Value;
            char[] separators = new char[ojvtzi.wdvcwd(1)];
            // The attribute value is split on the single character given by wdvcwd(23).
            separators[ojvtzi.wdvcwd(0)] = (char)ojvtzi.wdvcwd(23);
            return value.Split(separators);
        }

        private string ResolvePath(string folder, string fileName)
        {
            string modelsDirectory = IronOcr.Installation.MachineLearningModelsDirectory;
            string path = null;

            // With a models directory configured, folder is ignored and fileName is sought
            // directly in that directory. A miss there throws at once, without trying the fallback
            // locations below.
            if (!string.IsNullOrWhiteSpace(modelsDirectory))
            {
                // A null fileName combines to the directory itself, and File.Exists returns false
                // for a directory, so that case throws.
                path = Path.Combine(modelsDirectory, fileName ?? "");

                if (File.Exists(path))
                {
                    return path;
                }

                // String.Concat treats the null slots that are never assigned as empty, so only
                // the assigned parts appear in the message.
                string[] message = new string[ojvtzi.wdvcwd(14)];
                message[ojvtzi.wdvcwd(0)] = ojvtzh.wdvcvz(5763);
                message[ojvtzi.wdvcwd(1)] = path;
                message[ojvtzi.wdvcwd(4)] = ojvtzh.wdvcvz(5853);
                message[ojvtzi.wdvcwd(6)] = modelsDirectory;
                message[ojvtzi.wdvcwd(7)] = ojvtzh.wdvcvz(5863);
                throw new FileNotFoundException(string.Concat(message));
            }

            // The fallback probes prefix folder with a fixed string and try, in order, the
            // declaring assembly's directory, the executing assembly's directory and the working
            // directory. The first file found wins.
            string subFolder = ojvtzh.wdvcvz(5865) + folder;

            path = Path.Combine(Path.GetDirectoryName(typeof(ModelFileLocator).Assembly.Location), subFolder, fileName ?? "");

            if (File.Exists(path))
            {
                return path;
            }

            path = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), subFolder, fileName ?? "");

            if (File.Exists(path))
            {
                return path;
            }

            // The working directory depends on how the process was started, so this last probe can
            // resolve differently between runs.
            path = Path.Combine(Directory.GetCurrentDirectory(), subFolder, fileName ?? "");

            if (File.Exists(path))
            {
                return path;
            }

            // When every probe misses, ojvtff is thrown rather than FileNotFoundException, so
            // callers must catch both.
            throw new ojvtff(ojvtzh.wdvcvz(5905));
        }
    }
}
