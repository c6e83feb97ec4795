using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace IronOcr.Assets.Extensions
{
    /// <summary>
    /// <para>Please use the IronOcr.CydaDor class for Intelligent OCR</para>
    /// <para>BETA Version of OCR, powered by Tesseract 4.  More configurable options and potentially more accurate results.</para>
    /// </summary>
    /// <remarks>
    /// <para>No support in this edition.</para>
    /// </remarks>
    [Obsolete("IronOcr.AdvancedOcr is obsolete.  Please use the IronOcr.CydaDor class for better results.")]
    [EditorBrowsable(EditorBrowsableState.Never)]
    internal sealed partial class tlpzub
    {
        /// <summary>
        /// Whether to generate images based on the OCR results, including masking the resulting text as images.  Useful for analysis and thumbnailing.  <para>You can change the settings for this generation by changing OutputImageSettings</para>
        /// </summary>
        public bool nnxamr;
        public bool ekwrjh { get; set; }
        /// <summary>
        /// The language to read.
        /// </summary>
        public OcrLanguage nnxamp = OcrLanguage.English;

        /// <summary>
        /// Whether the resulting images should be color or black and white.
        /// </summary>
        public bool nnxamq;

        /// <summary>
        /// The way words should be guessed.  Dictionary will use this instances loaded dictionary, or prompt the user to install one.  DangerousNonWords mode will return random text results for thumbnailing purposes.
        /// </summary>
        public diprpg nnxams = diprpg.ynkdng;

        public bool nnxamt;

        public diprph nnxamu;

        /// <summary>
        /// Whether to allow the OCR Engine to try and read line and paragraph layouts or columns independantly.  This usually improves accuracy but can introduce errors in certain situations.
        /// </summary>
        public bool nnxamv;

        /// <summary>
        /// Whether to return the common `simple` recognition results or the more advanced results, including paragraph, size, confidence and bounds for each character, word, line and block of text.
        /// </summary>
        public bool nnxamw = true;

        /// <summary>
        /// How many word spaces to approximate as a single space. Allows control over what comprises a block of words in the Ocr Result.
        /// </summary>
        public int nnxamx = 18;

        /// <summary>
        /// Which Ocr Engine to use, Legacy Tesseract 3 or the newer and more robust Tesseract 4
        /// </summary>
        public diprpf nnxamy;

        /// <summary>
        /// Returns the OCR result from the provided Input.
        /// </summary>
        /// <param name="input">An Input image to OCR</param>
        /// <returns></returns>
        [Obsolete("IronOcr.AdvancedOcr is obsolete.  Please use the IronOcr.CydaDor class for better results.")]
        public tlpzuh bstxjj(string input)
        {
            using (var page = new tlpzug(input))
            {
                return bstxjj(page);
            }
        }

        /// <summary>
        /// Returns the OCR result from the provided Input.
        /// </summary>
        /// <param name="input">An Input image to OCR</param>
        /// <returns></returns>
        public tlpzuh bstxjk(string input)
        {
            return bstxjj(input);
        }

        /// <summary>
        /// Reads the provided Input for text in the provided and valid <paramref name="pageNumber"/>. The rest of the pages are ignored.  This method is useful for setting confidence levels for each individual page yourself.  It provides both text results and masked image results.
        /// </summary>
        /// <param name="input">An Input image to OCR</param>
        /// <param name="pageNumber">The physical page number to OCR.  Note the a document with a cover page has a <i>physical page number</i> of 1, and a <i>displayed page number</i> of 2.</param>
        /// <returns></returns>
        public tlpzuh bstxjj(string input, int pageNumber)
        {
            return bstxjj(input, new int[] { pageNumber });
        }
        /// <summary>
        /// Reads the provided Input for text in the provided and valid <paramref name="pageIndexes"/> enumerable. The rest of the pages are ignored.  This method is useful for setting confidence levels for each individual page yourself.  It provides both text results and masked image results.
        /// </summary>
        /// <param name="input">An Input image to OCR</param>
        /// <returns></returns>
        /// <param name="pageIndexes">The collection of physical 0-indexed page numbers to OCR.</param>
        public tlpzuh bstxjj(string input, IEnumerable<int> pageIndexes)
        {
            using (var page = new tlpzug(new object[0]))
            {
                page.cvhswh(input, pageIndexes);
                return bstxjj(page);
            }
        }

        /// <summary>
        /// Reads the provided Input for text in the provided content area. The content area should be in content pixel coordinates.  This method is useful for ignoring content in a specific Region.  It is also useful for barcodes and other optimal formatting or pre-optimized images where segmentation could hurt the OCR accuracy.
        /// </summary>
        /// <param name="input">An Input image to OCR</param>
        /// <returns></returns>
        /// <param name="region">The content area to OCR.</param>
        public tlpzuh bstxjj(string input, Rectangle region)
        {
            using (var page = new tlpzug(new object[0]))
            {
                page.cvhsxs(input, region);
                return bstxjj(page);
            }
        }

        /// <summary>
        /// How the Dictionary should be constructed.
        /// </summary>
        public enum diprpf
        {
            /// <summary>
            /// OCR Engine will throw an error and prompt for installation of a dictionary pack when Dictionary modes are used.
            /// </summary>
            aqkcdy = 0,

            /// <summary>
            /// OCR Engine will use a simple spell check that relies on languages basic structures.
            /// </summary>
            aqkcdz = 1,
        }

        /// <summary>
        /// The character types to read and return.  
        /// <para>Normal will read and OCR regularly formed English text.</para>
        /// <para>Fast (DangerousNonWords) mode is a custom version of normal that ignores spelling, is much faster but will return non-english words.</para>
        /// </summary>
        public enum diprpg
        {
            /// <summary>
            /// Read only `regular` characters.
            /// </summary>
            ynkdnf = 0,

            /// <summary>
            /// Read `regular` characters and <see cref="IronOcr.OcrLanguage.English"/> diacritic characters.
            /// </summary>
            ynkdng = 1
        }

        /// <summary>
        /// The character types to read and return.  
        /// <para>All characters - Will OCR any valid *printed* character</para>
        /// <para>NoHiragana or NoCJK - Excludes Japanese characters.</para>
        /// <para>NoThai - Excludes Thai characters.</para>
        /// <para>NoArabic - Excludes Arabic characters.</para>
        /// <para>NoCzech - Excludes Czech characters.</para>
        /// <para>Additional Information:</para>
        /// <para>Quick Scan will perform an incomplete scan with only Roman languages (Latin, Cyrillic and Greek), but will run faster</para>
        /// <para>If you wish to read individual Characters, your input image needs to show the characters on a plain background with good contrast, and with no more than a 10 character wide area of text.</para>
        /// </summary>
        public enum diprph
        {
            /// <summary>
            /// OCR Engine will ignore non-english but recognized language characters, e.g. Arabic, Raman Numerals, Grecian, Cyrillic etc.
            /// </summary>
            lokbni = 0,

            /// <summary>
            /// OCR Engine will ignore more than just non-english characters, such as Hiragana, Katakana, and Kanji characters
            /// </summary>
            lokbnj = 1,

            /// <summary>
            /// OCR Engine will ignore common non-english but recognized language characters, e.g. Raman Numerals,  plus Thai, Arabic, Czech, Cyrillic, Kanji and Greek
            /// </summary>
            lokbnk = 2
        }
    }
}
