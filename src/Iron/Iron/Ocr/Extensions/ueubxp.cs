/*
 * Loads OCR model data from files on disk and wraps it in model objects. Every method finds its
 * file through FindModelFile. If Installation.MachineLearningModelsDirectory is set, only that
 * directory is checked, and a missing file throws FileNotFoundException. Otherwise the file is
 * looked for under this type's assembly folder, then the executing assembly's folder, then the
 * current directory, and ueubyc is thrown if none has it. pkqmqy pairs a ueucsr detector with a
 * ueucss recognizer in a ueucsp profile. One specific lang, when best is false, uses fixed file
 * names, and every other case builds the recognizer file names from lang.
 */
using IronOcr;
using System;
using System.IO;
using System.Reflection;
using System.Xml.Linq;
using System.Xml.XPath;



namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// This is File Manager to load OCR Model data
    /// </summary>
    internal class ueubxp
    {
        /// <summary>
        /// This will create a new Ocr Model Profile for the provided OcrLanguage
        /// </summary>
        public ueucsp pkqmqy(string lang, bool best)
        { if (lang == ueuctb.gpdtli(18921) && !best) { ueucsr detector = new ueucsr(FindModelFile(ueuctb.gpdtli(18852), ueuctb.gpdtli(18862)), (ueucsu)ueuctc.gpdtll(1)); ueucss recognizer = new ueucss(FindModelFile(ueuctb.gpdtli(18822), ueuctb.gpdtli(18948)), FindModelFile(ueuctb.gpdtli(18963), ueuctb.gpdtli(19182)), (ueucsu)ueuctc.gpdtll(1)); ueucsp profile = new ueucsp((ueucso)detector, (ueucsw)recognizer); return profile; } else { ueucsr detector = new ueucsr(FindModelFile(ueuctb.gpdtli(18852), ueuctb.gpdtli(19186)), (ueucsu)ueuctc.gpdtll(1)); ueucss recognizer = new ueucss(FindModelFile(ueuctb.gpdtli(18822), lang + ueuctb.gpdtli(19153)), FindModelFile(ueuctb.gpdtli(18963), lang + ueuctb.gpdtli(19118)), (ueucsu)ueuctc.gpdtll(1)); ueucsp profile = new ueucsp((ueucso)detector, (ueucsw)recognizer); return profile; } }
        /// <summary>
        /// The file name is lang plus a fixed suffix, and the whole file is returned as one string.
        /// File.ReadAllText detects the encoding from a byte order mark and otherwise reads UTF-8.
        /// </summary>
        public string pkqmqz(string lang)
        { string path = FindModelFile(ueuctb.gpdtli(19120), lang + ueuctb.gpdtli(19278)); return File.ReadAllText(path); }
        /// <summary>
        /// Takes no language, so each call builds a new ueucsj from the same fixed file.
        /// </summary>
        public ueucsj pkqmra()
        { ueucsj model = new ueucsj(FindModelFile(ueuctb.gpdtli(19280), ueuctb.gpdtli(19288))); return model; }
        /// <summary>
        /// If the XPath finds no element, or the element lacks the attribute, the chained call
        /// throws NullReferenceException. Split keeps empty entries, so a trailing separator gives
        /// an empty last string.
        /// </summary>
        public string[] pkqmrb()
        { string languages = XDocument.Load(FindModelFile(ueuctb.gpdtli(19261), ueuctb.gpdtli(19258))).XPathSelectElement(ueuctb.gpdtli(19229)).Attribute(ueuctb.gpdtli(19443)).Value; return languages.Split((char)ueuctc.gpdtll(27)); }
        /// <summary>
        /// Tries and find needed file in different root - creates absolute paths and tests inclusion in assembly dirs
        /// </summary>
        private string FindModelFile(string folder, string fileName)
        { string path = null; if (!string.IsNullOrWhiteSpace(Installation.MachineLearningModelsDirectory)) { path = Path.Combine(Installation.MachineLearningModelsDirectory, folder ?? "", fileName ?? ""); if (File.Exists(path)) return path; else throw new FileNotFoundException(ueuctb.gpdtli(19449) + path + ueuctb.gpdtli(19374) + Installation.MachineLearningModelsDirectory + ueuctb.gpdtli(19359)); } path = Path.Combine(Path.GetDirectoryName(typeof(ueubxp).Assembly.Location), ueuctb.gpdtli(19564) + folder, fileName ?? ""); if (File.Exists(path)) return path; path = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), ueuctb.gpdtli(19564) + folder, fileName ?? ""); if (File.Exists(path)) return path; path = Path.Combine(Directory.GetCurrentDirectory(), ueuctb.gpdtli(19564) + folder, fileName ?? ""); if (File.Exists(path)) return path; else throw new ueubyc(ueuctb.gpdtli(19574)); }
    }
}
