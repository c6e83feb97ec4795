/*
 * Runs advanced OCR scans by sending page images to the OcrInternalsClient native reader, then
 * wrapping what it returns as a photo, license-plate, passport, handwriting or
 * document-with-tables result. Each scan method first stores its scan kind in ScanMode and then
 * calls ReadFromImages. That method crops the pages, checks the language mode allowed for that
 * scan kind, calls PaddleRead with (int)ScanMode, and merges the rows through GetDataRows and
 * GetCombinedResult. ReadDocAdvanced instead finds table outlines with ReadTableFromImages and
 * reads them with PaddleReadTableNew. Settings are copied from an IronTesseract at construction,
 * and both constructors refuse to run on Arm, Arm64 or Wasm OS architectures.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using IO = System.IO;
using System.Configuration;
using System.Runtime.InteropServices;
using EvtaLiaware.Abstractions.Iron;
using EvtaLiaware.Drawing;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.Processing;
using System.Text.RegularExpressions;
using IronOcr.OcrInternalsClient;
using IronOcr.Logging;
using Path = System.IO.Path;
using Rectangle = EvtaLiaware.Drawing.Rectangle;
using IronOcr;


namespace Iron.Ocr.Extensions
{
    internal partial class tetisy
    {
        #region Variables

        #region properties
        private string whiteList;
        private string blackList;
        private OcrLanguage language;
        /// <summary>
        /// Raw mode entries taken from the IronTesseract; each read converts them with
        /// GetPaddleOcrMode into the string list the native reader receives.
        /// </summary>
        private List<object> mode;
        /// <summary>
        /// Shared state between a scan method and ReadFromImages: it must be set before
        /// ReadFromImages is called, because that method validates against it and passes it to
        /// PaddleRead as an int.
        /// </summary>
        private combuf scanMode;
        private bool renderSearchablePdf;
        private List<tetisf> pages;
        private bool extremeSpeed;

        private string WhiteList { get { return whiteList; } set { whiteList = value; } }

        private string BlackList { get { return blackList; } set { blackList = value; } }

        private OcrLanguage Langauge { get { return language; } set { language = value; } }

        private List<object> Mode { get { return mode; } set { mode = value; } }



        private combuf ScanMode { get { return scanMode; } set { scanMode = value; } }

        private bool RenderSearchablePdf { get { return renderSearchablePdf; } set { renderSearchablePdf = value; } }

        private List<tetisf> Pages { get { return pages; } set { pages = value; } }

        private bool isExtremeSpeed { get { return extremeSpeed; } set { extremeSpeed = value; } }

        /// <summary>
        /// True on Arm, Arm64 and Wasm OS architectures, so the guard below rejects all three, not
        /// only Arm64.
        /// </summary>
        private bool isArm64OS { get { return RuntimeInformation.OSArchitecture == Architecture.Arm || RuntimeInformation.OSArchitecture == Architecture.Arm64 || RuntimeInformation.OSArchitecture == Architecture.Wasm; } }

        // Constants
        public const char CHEQUE_LINE1_START = 'P';
        public const char CHEQUE_LINE2_START = '<';

        public const int PASSPORT_MAIN_TOP_DEFAULT = 2;
        public const int PASSPORT_MAIN_MIN_BOTTOM = 44;
        public const int PASSPORT_MAIN_MAX_BOTTOM = 88;

        public const int OCR_LINE_TOP_DEFAULT = 0;
        public const int OCR_LINE_MIN_BOTTOM = 2;
        public const int OCR_LINE1_DEFAULT_TOP = 5;
        public const int OCR_LINE1_DEFAULT_BOTTOM = 5;
        public const int OCR_LINE2_DEFAULT_TOP = 0;
        public const int OCR_LINE2_DEFAULT_BOTTOM = 9;
        public const int OCR_LINE3_DEFAULT_TOP = 10;
        public const int OCR_LINE3_MIN_BOTTOM = 13;
        public const int OCR_LINE4_DEFAULT_TOP = 13;
        public const int OCR_LINE4_MIN_BOTTOM = 21;


        public const int OCR_LINE1_IDIND = 6;
        public const int OCR_LINE1_ENIND = 20;
        public const int OCR_LINE2_IDIND = 28;
        public const int OCR_LINE2_ENIND = 42;

        public const float CHEQUE_LIMIT = 0.7f;

        #endregion properties
        #region Fields

        private static readonly combuh shapeDefinitions;
        private static readonly Regex primaryPattern;
        private static readonly Regex secondaryPattern;
        private static readonly Regex tertiaryPattern;
        private static readonly Regex quaternaryPattern;
        private static readonly string[] patternKeys;

        /// <summary>
        /// Contains list white list characters that are supported for the current <see cref="ScanMode"/>.
        /// </summary>
        private static readonly Regex supportedWhitelistCharacters = new(@"[^a-zA-Z0-9<'!-\)%-\/:;?\[\]_\|©®™éèëê{}£¥§µ°ª¬¤±‑+÷×Ꜩ→↓-⇿♀♂؟‰←¶,.#$%^&*\(\)@_=+\-′″‴¹²³µ؟‰™éèëêªº«»®¬@!-\)#″‴¹²³µ؟‰™éèëêªº«»®¬§¶†‡‚…*""\–\/:;?{}[\]£¥€$¢₵%§¤؟‰†µ₹#&*°¹²\-₋‑:_‿⁀⁅⁆<=>¬؟‰×÷¡!\|”’”„´‘“(;'·؟‰₪․…‧.'’‰\)‹›¦*\/‰\{¿‽;<=>؟‰~\-@#%^_ ?\*+,.?\[~\]^_`؟‰؟‰|\{\}]");
        /// <summary>
        /// Maps letters to the digits they resemble, for example 'O' and 'o' to '0' and 'B' and 'b'
        /// to '6'.
        /// </summary>
        private static readonly Dictionary<char, char> plateAlphaDigitInversions = new Dictionary<char, char>() { { 'o', '0' }, { 'O', '0' }, { 's', '5' }, { 'S', '5' }, { 'G', '0' }, { 'z', '2' }, { 'I', '1' }, { 'i', '1' }, { 'Z', '2' }, { 'l', '1' }, { 'L', '1' }, { 'g', '9' }, { 'j', '1' }, { 'J', '1' }, { 'b', '6' }, { 'B', '6' }, { 'h', '1' }, { 'H', '1' } };
        /// <summary>
        /// Reverse direction for a subset of the digits, for example '0' to 'O' and '5' to 'S';
        /// several letters map to one digit above, so this is not a full inverse.
        /// </summary>
        private static readonly Dictionary<char, char> plateDigitAlphaInversions = new Dictionary<char, char>() { { '0', 'O' }, { '5', 'S' }, { '1', 'L' }, { '2', 'Z' }, { '9', 'G' }, { '6', 'B' } };
        #endregion Fields

        #endregion Variables

        #region Public Methods
        /// <summary>
        /// Only checks the architecture; no settings are copied, so the whitelist, blacklist,
        /// language and mode fields keep their defaults.
        /// </summary>
        internal tetisy()
        {
            ThrowNotSupportedForArm64();
        }

        /// <summary>
        /// Copies the character lists, language, mode list and searchable-PDF flag once, so later
        /// changes to the IronTesseract do not reach this instance.
        /// </summary>
        internal tetisy(IronOcr.IronTesseract ironTesseract, ModelType modelType = ModelType.Normal)
        {
            ThrowNotSupportedForArm64();
            WhiteList = ironTesseract.Configuration.WhiteListCharacters;
            BlackList = ironTesseract.Configuration.BlackListCharacters;
            Langauge = ironTesseract.Language;
            Mode = ironTesseract.kevfsz;
            RenderSearchablePdf = ironTesseract.Configuration.RenderSearchablePdf;
            // Only ModelType.ExtremeSpeed turns this on; every other model type leaves it false
            // when it is passed to PaddleRead.
            isExtremeSpeed = modelType == ModelType.ExtremeSpeed;
        }

        /// <summary>
        /// Throws when the current platform architecture is not supported.
        /// </summary>
        private void ThrowNotSupportedForArm64()
        {
            if (isArm64OS)
            {
                throw new ExtensionAdvancedScanException("Advanced scan is not supported on this platform architecture.");
            }
        }

        /// <summary>
        /// Processes the input image to extract text and generate an OCR result.
        /// </summary>
        /// <param name="oCRInput">The input image or PDF file to be processed for OCR.</param>
        /// <returns>OcrResult containing the extracted text, paragraphs, words, and lines.</returns>
        internal OcrPhotoResult Read(OcrInputBase oCRInput)
        {
            // Must be set before ReadFromImages, which also adds highlight text for searchable
            // PDFs only in Photo mode.
            ScanMode = combuf.Photo;
            OcrPhotoResult oCRResult = new();

            ReadFromImages(oCRInput, out combue combinedResult);

            // Three shapes are possible: no entries gives an empty result with level 1; a highest
            // level of 1 leaves out the per-entry levels; otherwise levels are kept and hesvlj
            // becomes the highest level, for example levels {1, 2, 3} give hesvlj = 3.
            if (combinedResult.isdxjw.Count == 0)
            {
                oCRResult = new OcrPhotoResult(string.Empty, new List<string>(), new List<Rectangle>(), new List<float>()) { hesvlg = oCRInput, hesvlh = RenderSearchablePdf, hesvlj = 1 };
            }
            else if (combinedResult.isdxjw.Max(p => p.Level) == 1)
            {
                oCRResult = new OcrPhotoResult(
                combinedResult.isdxjv,
                combinedResult.isdxjw.Select(r => r.Text).ToList(),
                combinedResult.isdxjw.Select(r => r.Location).ToList(),
                combinedResult.isdxjw.Select(r => r.Confidence).ToList())
                { hesvlg = oCRInput, hesvlh = RenderSearchablePdf, hesvlj = 1 };
            }
            else
            {
                oCRResult = new OcrPhotoResult(
                    combinedResult.isdxjv,
                    [.. combinedResult.isdxjw.Select(r => r.Text)],
                    [.. combinedResult.isdxjw.Select(r => r.Location)],
                    [.. combinedResult.isdxjw.Select(r => r.Confidence)],
                    [.. combinedResult.isdxjw.Select(r => r.Level)])
                { hesvlg = oCRInput, hesvlh = RenderSearchablePdf, hesvlj = combinedResult.isdxjw.Max(p => p.Level) };
            }
            // Pages are attached only when a searchable PDF was requested.
            if (RenderSearchablePdf)
            {
                oCRResult.auigvx = Pages;
            }

            return oCRResult;
        }

        /// <summary>
        /// Plate results carry only the string isdxjv, the entry locations and the mean confidence;
        /// entry texts and levels are not passed on.
        /// </summary>
        internal OcrLicensePlateResult ReadPlateRecognizer(OcrInputBase oCRInput)
        {
            ScanMode = combuf.LicensePlate;

            ReadFromImages(oCRInput, out combue combinedResult);

            return new OcrLicensePlateResult(
                 combinedResult.isdxjv,
                [.. combinedResult.isdxjw.Select(r => r.Location)],
                GetConfidence(combinedResult.isdxjw));
        }

        internal OcrPassportResult ReadPassport(OcrInputBase oCRInput)
        {
            ScanMode = combuf.Passport;
            // ReadFromImages throws here unless the first mode entry is "fr".
            ReadFromImages(oCRInput, out combue combinedResult);

            string optLines;
            // Texts and confidences are passed as parallel lists in entry order; the optical lines
            // come back through optLines and feed GetPassportResult together with the parsed
            // lines.
            var ocrTextLines = GetPassportDetailedLines(combinedResult.isdxjw.Select(x => x.Text).ToList(), combinedResult.isdxjw.Select(x => x.Confidence).ToList(), out optLines);
            var passportInfo = GetPassportResult(ocrTextLines, optLines, combinedResult.isdxjv);

            return new OcrPassportResult(
               combinedResult.isdxjv,
                GetConfidence(combinedResult.isdxjw), passportInfo);

        }

        internal OcrDocAdvancedResult ReadDocAdvanced(OcrInputBase oCRInput)
        {
            ScanMode = combuf.DocAdvanced;

            // Unlike the other scans, this path does not use ReadFromImages: it finds table
            // outlines first and passes their bounds to the table reader.
            List<AnyBitmap> images = GetImages(oCRInput);
            List<string> Mode = GetPaddleOcrMode(this.Mode);
            List<int> tableBounds = ReadTableFromImages(images, out List<tetisz> controlResult);
            // tableBounds is the flat list of five ints per rectangle built by
            // ReadTableFromImages; the reader returns parallel text, count and confidence outputs
            // that GetDataRows turns into rows.
            IronOcr.OcrInternalsClient.Instance.PaddleReadTableNew(images, tableBounds, Mode, WhiteList, BlackList, out List<string> jsonResult, out int[] counts, out float[] confidences);

            List<tetisy.combud> tempListDataRows = GetDataRows(jsonResult, counts.ToList(), confidences.ToList());

            // ToList makes a separate list, so clearing listDataRows later leaves tempListDataRows
            // and the combined result unchanged.
            List<tetisy.combud> listDataRows = tempListDataRows.ToList();
            combue combinedResult = GetCombinedResult(tempListDataRows);
            double confidence = GetConfidence(combinedResult.isdxjw);

            // Splits the table structures and combined text into outlined tables and regions
            // without an outline.
            GetTableBoundsList(controlResult, combinedResult, out List<IronOcr.Extension.AdvancedScan.TableInfo> TableInfoList, out List<IronOcr.Extension.AdvancedScan.NoOutlineRegion> NoOutlineRegions);

            // The loop count is the highest table Id, else the highest no-outline region Id, else
            // 1; for example tables with Ids 1 and 3 give 3 passes, and pass 2 adds nothing.
            int maxRows = TableInfoList.Count > 0 ? TableInfoList.Max(t => t.Id) : NoOutlineRegions.Count > 0 ? NoOutlineRegions.Max(t => t.Id) : 1;

            List<SpRect> spRects = [];

            for (int tableNum = 1; tableNum <= maxRows; tableNum++)
            {
                var structures = TableInfoList.Where(t => t.Id == tableNum).ToList();
                var cellLists = structures.Select(t => t.CellInfoJsonList).ToList();

                var drawableRects = cellLists.SelectMany(rowCells => rowCells.Select(cell => cell.CellBorderRectangle))
                                             .ToList();
                foreach (var rect in drawableRects)
                {
                    // Each cell border gets a zero-based table index, so table Id 1 becomes index
                    // 0.
                    spRects.Add(new IronOcr.OcrInternalsClient.SpRect(rect, tableNum - 1));
                }
            }
            // The input is kept on the result only when a searchable PDF is rendered; hesvlj takes
            // the table count worked out above.
            OcrDocAdvancedResult areaScanResult = new OcrDocAdvancedResult(combinedResult.isdxjv, confidence, new IronOcr.Extension.AdvancedScan.Tables(TableInfoList), NoOutlineRegions)
            {
                hesvlg = RenderSearchablePdf ? oCRInput : default,
                hesvlh = RenderSearchablePdf,
                hesvlj = maxRows
            };

            // With a searchable PDF, highlights are drawn now and the rows are released; otherwise
            // the lambda keeps images, rows and rectangles alive so the highlight image is built
            // only on request.
            if (RenderSearchablePdf)
            {
                AddHighlightText(images, listDataRows, spRects);
                areaScanResult.auigvx = Pages;
                listDataRows.Clear();
            }
            else
            {
                areaScanResult.auigvw = () => GetHighlightImageForInvoice(images, listDataRows, spRects, areaScanResult);
            }
            return areaScanResult;
        }

        /// <summary>
        /// Reads table structures from the provided images.
        /// </summary>
        /// <param name="images">The list of input images to analyze for table structures.</param>
        /// <param name="controlResult">The output list of recognized table structures, if available.</param>
        /// <returns>A list containing left, top, width, and height values of table structures, with additional indices.</returns>
        internal List<int> ReadTableFromImages(List<AnyBitmap> images, out List<tetisz> controlResult)
        {
            // Returns null rather than an empty list when the native call gives no bounds; callers
            // get controlResult as an empty list in that case.
            var jsonResult = new List<int>();
            controlResult = [];
            IronOcr.OcrInternalsClient.Instance.GetTableOutlineBoundingRect(images, out int[] tableBounds);
            if (tableBounds != null)
            {

                var padRect = new List<List<Rectangle>>();
                var list = new List<Rectangle>();
                var lastContourColumn = 0;
                // Each outline record is 14 ints: 0 and 1 are left and top, 4 is width, 6 is
                // height, and 8 groups records; consecutive records with the same group value form
                // one list.
                for (int i = 0; i < tableBounds.Length; i += 14)
                {
                    var rect = new Rectangle(tableBounds[i], tableBounds[i + 1], tableBounds[i + 4], tableBounds[i + 6]);
                    if (lastContourColumn == tableBounds[i + 8])
                    {
                        list.Add(rect);
                    }
                    else
                    {
                        // A change in group value closes the current list; since lastContourColumn
                        // starts at 0, a first record with another value first adds an empty list.
                        padRect.Add([.. list]);
                        lastContourColumn = tableBounds[i + 8];
                        list.Clear();
                        list.Add(rect);
                    }
                }

                // The last group is never closed inside the loop, so it is added here whenever any
                // record exists.
                if (tableBounds.Count() > 0)
                {
                    padRect.Add([.. list]);
                    list.Clear();
                }

                // A group's position p is used as its page index: images[p] gives the size and p +
                // 1 the page number.
                for (int p = 0; p < padRect.Count; p++)
                {
                    List<Rectangle> recTable = [];
                    List<List<Rectangle>> outerTable = FindInnerRectangles(padRect[p]);

                    foreach (var table in outerTable)
                    {
                        List<Rectangle> TableRecInOrder = [];
                        foreach (var item in table)
                        {
                            TableRecInOrder.Add(item);
                        }
                        var tableBound = GetTableBounds(table);
                        var tableinfo = new tetisz(TableRecInOrder, tableBound, recTable, p + 1);
                        controlResult.Add(tableinfo);
                    }
                    // The outer rectangles are worked out from the page size after the table
                    // entries have been built from the inner ones.
                    recTable.AddRange(FindOuterTableRectangles(outerTable, images[p].Width, images[p].Height));
                    foreach (var item in recTable)
                    {
                        // Each rectangle adds five ints in the order left, top, width, height,
                        // page number; for example two rectangles on the first page add 10 values,
                        // both ending in 1.
                        jsonResult.Add(item.Left);
                        jsonResult.Add(item.Top);
                        jsonResult.Add(item.Width);
                        jsonResult.Add(item.Height);
                        jsonResult.Add(p + 1);
                    }

                }
                return jsonResult;
            }
            // Reached only when the native call left tableBounds null.
            return null;
        }

        internal OcrHandwritingResult ReadHandwriting(OcrInputBase oCRInput)
        {
            // ReadFromImages requires exactly one mode entry, and it must be "en", for this scan
            // kind.
            ScanMode = combuf.Handwriting;

            ReadFromImages(oCRInput, out combue combinedResult);

            // A null or empty entry list returns the empty handwriting result before any maximum
            // is taken.
            if (combinedResult.isdxjw == null || combinedResult.isdxjw.Count == 0)
            {
                return OcrHandwritingResult.rcifix();
            }

            // A highest level of 1 or less leaves out the per-entry levels; deeper results keep
            // them.
            if (combinedResult.isdxjw.DefaultIfEmpty().Max(p => p.Level) <= 1)
            {
                return new OcrHandwritingResult(
                    combinedResult.isdxjv,
                    combinedResult.isdxjw.Select(r => r.Text).ToList(),
                    combinedResult.isdxjw.Select(r => r.Location).ToList(),
                    combinedResult.isdxjw.Select(r => r.Confidence).ToList());
            }

            return new OcrHandwritingResult(
                combinedResult.isdxjv,
                combinedResult.isdxjw.Select(r => r.Text).ToList(),
                combinedResult.isdxjw.Select(r => r.Location).ToList(),
                combinedResult.isdxjw.Select(r => r.Confidence).ToList(),
                combinedResult.isdxjw.Select(r => r.Level).ToList());
        }
        #endregion Public Methods

        #region Helper

        /// <summary>
        /// Gives the mean of the word confidences, or 1 when there are no words; for example 0.8
        /// and 0.6 give 0.7.
        /// </summary>
        private static double GetConfidence(IEnumerable<combud> words)
        {
            if (!words.Any()) return 1;
            return words.Average(i => i.Confidence);
        }

        /// <summary>
        /// Prepares images for processing, cropping each page to its content area when one is set.
        /// </summary>
        /// <returns>List of processed images.</returns>
        private List<AnyBitmap> GetImages(OcrInputBase oCRInput)
        {
            // Each page is converted to an image in page order, so image indexes match page
            // positions in later steps.
            var pages = oCRInput.GetPages();

            var images = new List<AnyBitmap>();

            foreach (var page in pages)
            {
                var image = page.ToImageSharppImg();
                // Pages without a content area are kept whole; otherwise the image is cropped in
                // place to that area.
                if (page.ContentArea != null)
                {
                    image.Mutate(x =>
                    {
                        x.Crop(page.ContentArea.ToRectangle());
                    });
                }
                images.Add(image);
            }

            return images;
        }

        /// <summary>
        /// Reads images from the provided OCR input and processes them according to the current scan mode.
        /// </summary>
        /// <param name="oCRInput">The input image or document to be processed for OCR.</param>
        /// <param name="combinedResult">The resulting OCR output combining all processed data.</param>
        /// <exception cref="ExtensionAdvancedScanException">Thrown when the OCR input fails validation based on the scan mode.</exception>
        private void ReadFromImages(OcrInputBase oCRInput, out combue combinedResult)
        {
            // Images are prepared before the language checks, so an unsupported mode is reported
            // only after every page has been converted.
            var images = GetImages(oCRInput);
            List<string> Mode = GetPaddleOcrMode(this.Mode);

            // Passport scans need "fr" as the first mode entry; other entries are not checked.
            if (ScanMode == combuf.Passport && Mode[0] != "fr")
            {
                throw new ExtensionAdvancedScanException("Passport reading accepts French language only");
            }

            // Handwriting needs exactly one mode entry, "en"; for example ["en", "fr"] throws
            // because of the count.
            if (ScanMode == combuf.Handwriting)
            {
                if (Mode[0] != "en" || Mode.Count > 1)
                {
                    throw new ExtensionAdvancedScanException("Currently, Cheques supports English language only");
                }
            }

            // Passes the whitelist, blacklist, scan kind and speed flag through unchanged; results
            // come back as parallel text, location and confidence outputs.
            IronOcr.OcrInternalsClient.Instance.PaddleRead(images, Mode, WhiteList, BlackList, (int)ScanMode, out List<string> textLines, out int[] location, out float[] confidences, isExtremeSpeed);

            // A null output is treated as a failed read and throws, while empty outputs below
            // return an empty result.
            if (textLines == null || location == null || confidences == null)
            {
                throw new ExtensionAdvancedScanException("Unable to get OCR result from types Y and p or q");
            }
            // Any one empty output is enough to give an empty string and no entries, and
            // highlighting is then skipped.
            if (textLines.Count == 0 || location.Length == 0 || confidences.Length == 0)
            {
                combinedResult = new combue(string.Empty, []);
                return;
            }

            var readTextResult = GetDataRows(textLines, location.ToList(), confidences.ToList());
            combinedResult = GetCombinedResult(readTextResult);

            // Highlight text is added here only for Photo scans with a searchable PDF;
            // ReadDocAdvanced adds its own highlights.
            if (RenderSearchablePdf && ScanMode == combuf.Photo)
            {
                AddHighlightText(images, readTextResult, null);
            }
        }

        #endregion Helper
    }
}
