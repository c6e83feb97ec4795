/*
 * Runs OCR on the pages of an OcrInputBase. Each page is turned into an OpenCV Mat and passed to
 * StandardOcr engines built from TessPath values that SetOCRScanner chooses per language code.
 * Each scan entry point (SendTextResult, SendPagedTextResult, DetectLicencePlate, ReadPassport,
 * BeginDetection) gets its images through MatCombine or MatsCombine and runs detection. It then
 * averages word confidences and wraps the text, words and pixel rectangles in a result object.
 * Languages come from the Configuration list, which only the IronTesseract constructor copies in,
 * so the scans that read it, WhiteList or BlackList need that constructor. Flags set to true by
 * the entry points are never set back to false outside the constructors, so they carry over to
 * later calls on the same instance.
 */
using IronOcr;
using IronOcr.Extension.AdvancedScan;
using EvtaLiaware.Drawing;
using OpenCvSharp;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// IronOcr Standard Scanning Process
    /// </summary>
    internal partial class StandardScan
    {
        /// <summary>
        /// Temporary variable
        /// </summary>
        private TessPath? Path { get; set; }
        /// <summary>
        /// Temporary variable
        /// </summary>
        private EngineMode? Engine { get; set; }
        /// <summary>
        /// Temporary variable
        /// </summary>
        private string[]? Variables { get; set; }
        /// <summary>
        /// Temporary variable
        /// </summary>
        private byte[]? WhiteList { get; set; }
        /// <summary>
        /// Temporary variable
        /// </summary>
        private byte[]? BlackList { get; set; }
        /// <summary>
        /// Temporary variable
        /// </summary>
        private OcrLanguage? Language { get; set; }
        /// <summary>
        /// Temporary variable (List of variables setting)
        /// </summary>
        private List<object>? Configuration { get; set; }
        /// <summary>
        /// A bool checking Dpi setting
        /// </summary>
        private bool isDpi { get; set; }
        /// <summary>
        /// A bool checking Scanning with not error
        /// </summary>
        private bool isSure { get; set; }
        /// <summary>
        /// A bool enabling page orientation correction
        /// </summary>
        private bool isTrue { get; set; }


        /// <summary>
        /// Initilize (Only used for Exception)
        /// </summary>
        /// <exception cref="ExtensionAdvancedScanException"></exception>
        internal StandardScan()
        {
            // All three flags start false; the entry points switch one on, and MatCombine reads
            // isTrue to decide whether to correct page orientation first.
            isDpi = false;
            isSure = false;
            isTrue = false;

            // The Windows check runs after the flags are set, so a caller on another platform gets
            // ExtensionAdvancedScanException and no object. This constructor leaves WhiteList,
            // BlackList, Language and Configuration null.
            if
            (
                System.Runtime.InteropServices.RuntimeInformation
                    .IsOSPlatform(OSPlatform.Windows) == false
            )
            {
                throw new ExtensionAdvancedScanException
                (
                    OcrExceptionMessages.OS_Error
                );
            };
        }

        /// <summary>
        /// Initilize
        /// </summary>
        /// <param name="ocr"><see cref="IronOcr.IronTesseract"/> for configuations</param>
        /// <exception cref="ExtensionAdvancedScanException"></exception>
        internal StandardScan(IronOcr.IronTesseract ocr)
        {
            // Same start state and Windows check as the parameterless constructor; the check comes
            // before ocr is read at all.
            isDpi = false;
            isSure = false;
            isTrue = false;

            if
            (
                System.Runtime.InteropServices.RuntimeInformation
                    .IsOSPlatform(OSPlatform.Windows) == false
            )
            {
                throw new ExtensionAdvancedScanException
                (
                    OcrExceptionMessages.OS_Error
                );
            };

            // The lists are kept as UTF-8 bytes because StandardOcr.DetectAll takes byte arrays;
            // for example "AB" becomes the bytes 65 and 66. The multi-language scans decode
            // BlackList back to a string to extend it.
            WhiteList = System.Text.Encoding.UTF8.GetBytes(ocr.Configuration.WhiteListCharacters);

            BlackList = System.Text.Encoding.UTF8.GetBytes(ocr.Configuration.BlackListCharacters);

            Language = ocr.Language;

            // DictationLanguage turns this list into the language codes that choose between
            // single- and multi-language scanning, and ReadPassport rejects it when it has more
            // than one entry.
            Configuration = ocr.Configurations;
        }

        /// <summary>
        /// Detect All Configuational Text in <see cref="Mat"/> file
        /// </summary>
        /// <param name="mats"></param>
        /// <returns><see cref="TextDetection"/> array</returns>
        /// <exception cref="ExtensionAdvancedScanException"></exception>
        internal TextDetection[] TextForAllL(OpenCvSharp.Mat[] mats)
        {
            // With more than one language code, every image is scanned once per code and the
            // results are merged per image by the multi-language overload.
            List<string> mode = DictationLanguage(Configuration);
            if (mode.Count > 1)
            {
                return TextForAllL(mats, mode);
            }
            else
            {
                // Single-language path: one StandardOcr is built from mode[0] and reused for every
                // image, so the engine loads once for the whole batch. An empty language list
                // makes mode[0] throw ArgumentOutOfRangeException.
                SetOCRScanner scanner = new SetOCRScanner();

                // ResultChoice gets false here, while the multi-language loops pass true.
                Path = scanner.ResultChoice(mode[0], false);

                List<TextDetection> textDetections = new List<TextDetection>();

                using (StandardOcr standart = new StandardOcr(Path, (OcrOptions?)null) { IsResolution = true, IsVertical = false })
                {
                    // using (mat) disposes each input image right after it is read, so the
                    // caller's array holds disposed Mats once this returns. Results are added in
                    // input order, one per image.
                    foreach (Mat mat in mats)
                    {
                        using (mat)
                            textDetections.Add(standart.DetectAll(mat, WhiteList, BlackList));
                    }
                }

                return textDetections.ToArray();
            }
        }

        #region Text Scanning

        /// <summary>
        /// Detect All Configuational Text in <see cref="Mat"/> file
        /// </summary>
        /// <param name="mat"></param>
        /// <param name="modes"></param>
        /// <returns><see cref="TextDetection"/></returns>
        /// <exception cref="ExtensionAdvancedScanException"></exception>
        internal TextDetection TextForAllL(OpenCvSharp.Mat mat, List<string> modes)
        {
            // Scans one image once per language. Language 0 uses the configured blacklist and sets
            // count from its word count. Each later language uses the configured blacklist
            // extended by scanner.BlackListL(modes[0]). StandardResult then combines the list with
            // that count.
            SetOCRScanner scanner = new SetOCRScanner();

            int count = 0;

            List<TextDetection> all = new List<TextDetection>();

            string black = scanner.BlackListL(modes[0]);

            // BlackList must already be set by the IronTesseract constructor; GetString throws
            // ArgumentNullException on a null array.
            string useBlackList = System.Text.Encoding.UTF8.GetString(BlackList);

            // The extended blacklist is built once before the loop; for example, a configured "#"
            // followed by a BlackListL result of "@" gives "#@".
            string BlackWordList = string.Concat(useBlackList, black);

            for (int i = 0; i < modes.Count; i++)
            {
                Mat resulted = mat.Clone();

                // Path is overwritten on every pass, so after the loop it holds the last
                // language's path.
                Path = scanner.ResultChoice(modes[i], true);

                using StandardOcr standart = new StandardOcr(Path, (OcrOptions?)null) { IsResolution = true, IsVertical = false };

                using (resulted)
                {
                    // Every language after the first is stopped from returning the extra
                    // characters in BlackWordList.
                    if (i > 0)
                    {
                        byte[] newBlackList = System.Text.Encoding.UTF8.GetBytes(BlackWordList);

                        TextDetection newResult = standart.DetectAll(mat, WhiteList, newBlackList);

                        all.Add(newResult);
                    }
                    else
                    {
                        TextDetection last = standart.DetectAll(mat, WhiteList, BlackList);

                        all.Add(last);

                        // count keeps only the first language's word count, which StandardResult
                        // receives as its second argument.
                        count = last.Words.Count();
                    }
                }
            }

            return StandardResult(all, count);
        }

        /// <summary>
        /// All Texts From All Detectation
        /// </summary>
        /// <param name="mats"></param>
        /// <param name="modes"></param>
        /// <returns><see cref="TextDetection"/> array</returns>
        /// <exception cref="ExtensionAdvancedScanException"></exception>
        internal TextDetection[] TextForAllL(OpenCvSharp.Mat[] mats, List<string> modes)
        {
            // Applies the same per-language merge as the single-Mat overload to each page,
            // producing one StandardResult per page, so the output array lines up with mats by
            // index. An engine is built for every page and language pair; 3 pages and 2 languages
            // create 6 StandardOcr instances.
            SetOCRScanner scanner = new SetOCRScanner();

            List<TextDetection> result = new List<TextDetection>();

            string black = scanner.BlackListL(modes[0]);

            string useBlackList = System.Text.Encoding.UTF8.GetString(BlackList);

            string BlackWordList = string.Concat(useBlackList, black);

            foreach (Mat mat in mats)
            {
                // count restarts for each page so that page's StandardResult gets its own
                // first-language word count.
                int count = 0;

                List<TextDetection> tcr = new List<TextDetection>();
                for (int i = 0; i < modes.Count; i++)
                {
                    Mat It = mat.Clone();
                    Path = scanner.ResultChoice(modes[i], true);
                    using StandardOcr standart = new StandardOcr(Path, (OcrOptions?)null) { IsResolution = true, IsVertical = false };
                    // Only the clone It is disposed here; the input mats stay undisposed, unlike
                    // in the single-language path of TextForAllL(Mat[]).
                    using (It)
                    {
                        TextDetection last;

                        if (i > 0)
                        {
                            byte[] newBlackList = System.Text.Encoding.UTF8.GetBytes(BlackWordList);

                            last = standart.DetectAll(mat, WhiteList, newBlackList);

                            tcr.Add(last);
                        }
                        else
                        {
                            last = standart.DetectAll(mat, WhiteList, BlackList);

                            tcr.Add(last);

                            count = last.Words.Count();
                        }
                    }
                }
                // The page result is added after all its languages finish, keeping page order.
                result.Add(StandardResult(tcr, count));
            }

            return result.ToArray();
        }

        /// <summary>
        /// Detect Configuational Text by given <see cref="StandardOcr"/>
        /// </summary>
        /// <param name="mat"></param>
        /// <param name="OCR"></param>
        /// <param name="Text"></param>
        /// <returns><see cref="TextDetection"/></returns>
        internal TextDetection TextForAridL(Mat mat, StandardOcr OCR, string Text = "")
        {
            // mat is disposed on return, while OCR stays owned by the caller. The default empty
            // Text scans with the configured blacklist.
            using (mat)
            {
                if (Text == "")
                {
                    TextDetection detections = OCR.DetectAll(mat, WhiteList, BlackList);
                    return detections;
                }
                else
                {
                    // A non-empty Text replaces BlackList for this call instead of adding to it.
                    byte[] newBlack = System.Text.Encoding.UTF8.GetBytes(Text);

                    TextDetection detection = OCR.DetectAll(mat, WhiteList, newBlack);

                    return detection;
                }
            }
        }

        /// <summary>
        /// Get Text Detections by <see cref="OcrInputBase"/>
        /// </summary>
        /// <param name="ocrInput"></param>
        /// <returns><see cref="OcrPhotoResult"/></returns>
        /// <exception cref="ExtensionAdvancedScanException"></exception>
        internal OcrPhotoResult SendTextResult(OcrInputBase ocrInput)
        {
            // isDpi stays true on this instance after the call.
            isDpi = true;

            // Only the first page is read, and it is rescaled by MatCombine, so the returned boxes
            // are in resized-image pixels. For example, a 1400x1000 page is divided by 7, and a
            // word at x=700 is reported near x=100.
            Mat mat = MatCombine(ocrInput, true);

            TextDetection detection = DetectedElements(mat);

            List<string> wordList = new List<string> { };

            List<Rectangle> rectangles = new List<Rectangle> { };

            double wordConfidence = 0.0, result;

            foreach (WordInformation information in detection.Words)
            {
                // Words that are empty or made only of spaces are skipped, keeping wordList,
                // rectangles and the confidence sum aligned by index.
                bool word = information.Text.Any(a => a != ' ');

                if (word)
                {
                    wordList.Add(information.Text);

                    rectangles.Add
                    (
                        RectangleOpenToIron(information.Region.BoundingRect())
                    );

                    wordConfidence += information.Confidence;
                }
            }

            // The average covers kept words only; confidences 80 and 90 give 85. With no kept
            // words, 0.0/0 gives NaN.
            result = wordConfidence / rectangles.Count;

            // detection.Text is passed whole, so skipped whitespace words still show in the text.
            return new OcrPhotoResult
            (
                detection.Text,
                result,
                wordList,
                rectangles
            );
        }

        /// <summary>
        /// Get Text Detections by <see cref="OcrInputBase"/>
        /// </summary>
        /// <param name="ocrInput"></param>
        /// <returns><see cref="OcrPhotoResult"/></returns>
        internal OcrPhotoResult SendPagedTextResult(OcrInputBase ocrInput)
        {
            isDpi = true;

            string text = "";

            // wordCounter counts pages from 1, so wordCounts ends as 1, 2, …, N with one entry per
            // page.
            int wordCounter = 1;

            double wordConfidence = 0.0, result = 0.0;

            List<string> wordList = new List<string> { };

            List<Rectangle> rectangles = new List<Rectangle> { };

            List<int> wordCounts = new List<int> { };

            // Every page is rescaled with the same size bands as MatCombine, so boxes are in
            // resized pixels of their own page.
            Mat[] mats = MatsCombine(ocrInput, true);

            TextDetection[] detection = TextForAllL(mats);

            double totalConfidence;

            foreach (TextDetection detections in detection)
            {
                wordConfidence = 0.0;
                // pageStart marks where this page's words begin in the shared rectangles list, so
                // the page average divides by this page's word count only.
                int pageStart = rectangles.Count;
                foreach (WordInformation information in detections.Words)
                {
                    bool word = information.Text.Any(a => a != ' ');
                    if (word)
                    {
                        wordList.Add(information.Text);
                        rectangles.Add(RectangleOpenToIron(information.Region.BoundingRect()));
                        wordConfidence += information.Confidence;
                    }
                }
                // Page texts are joined with no separator.
                text += detections.Text;
                // A page with no kept words adds nothing to result but still counts in mats.Length
                // below. Pages averaging 90 plus one empty page give 90 / 2 = 45.
                if (rectangles.Count > pageStart)
                    result += wordConfidence / (rectangles.Count - pageStart);
                wordCounts.Add(wordCounter);
                wordCounter++;
            }

            totalConfidence = result / mats.Length;

            // The wordCounts list is passed only when there is more than one page; a single page
            // uses the four-argument constructor.
            if (wordCounts.Count > 1)
                return new OcrPhotoResult
                (
                    text,
                    totalConfidence,
                    wordList,
                    rectangles,
                    wordCounts
                );

            return new OcrPhotoResult
            (
                text,
                totalConfidence,
                wordList,
                rectangles
            );
        }
        #endregion

        #region Licences Scanning
        /// <summary>
        /// Get License Plate Detections by <see cref="OcrInputBase"/>
        /// </summary>
        /// <param name="ocrInput"></param>
        /// <returns><see cref="OcrLicensePlateResult"/></returns>
        /// <exception cref="ExtensionAdvancedScanException"></exception>
        internal OcrLicensePlateResult DetectLicencePlate(OcrInputBase ocrInput)
        {
            List<PlateDetection> lines;

            isSure = true;

            // Plates are found on the first page at its original size (resize false), and each
            // detected plate is cropped into its own Mat.
            Mat[] mats;

            (lines, mats) = DetectOnlyLicencePlates(MatCombine(ocrInput, false));

            string text = "";

            double wordConfidence = 0.0, result = 0.0;

            List<string> charList = new List<string>();

            List<Rectangle> rectangles = new List<Rectangle>();

            double total;

            foreach (Mat mat in mats)
            {
                Mat newMat = PHConvert(mat);

                TextDetection word = DetectedElements(mat);

                // Plate readings are joined with no separator; plates read as "AB1" and "CD2" give
                // "AB1CD2".
                text += word.Text;

                charList.Add(text);

                // Reset for each plate so every plate adds its own mean confidence to result.
                wordConfidence = 0.0;

                foreach (WordInformation information in word.Words)
                    wordConfidence += information.Confidence;

                // A plate with no words adds nothing to result but still counts in mats.Length
                // below.
                if (word.Words.Length > 0)
                    result += wordConfidence / word.Words.Length;
            }

            // The mean of per-plate means; with no plates found, 0.0/0 gives NaN.
            total = result / mats.Length;

            // Rectangles come from the detector boxes in first-page pixels, one per plate rather
            // than per word.
            foreach (PlateDetection line in lines)
                rectangles.Add(RectangleOpenToIron(line.Box));

            return new OcrLicensePlateResult(text, rectangles, total);
        }
        #endregion

        #region Passport Scanning
        /// <summary>
        /// Get Passport Detections by <see cref="OcrInputBase"/>
        /// </summary>
        /// <param name="ocrInput"></param>
        /// <returns><see cref="OcrPassportResult"/></returns>
        /// <exception cref="ExtensionAdvancedScanException"></exception>
        internal OcrPassportResult ReadPassport(OcrInputBase ocrInput)
        {
            // Passport reading accepts at most one configuration entry; Configuration must be set
            // by the IronTesseract constructor.
            if (Configuration.Count > 1)
                throw new ExtensionAdvancedScanException(OcrExceptionMessages.ExtraConfiguration);

            // isTrue makes MatCombine detect page orientation and rotate the input before the
            // first page is taken, except on macOS.
            isTrue = true;

            Mat mat = MatCombine(ocrInput, true);

            TextDetection allTexts = DetectedElements(mat);

            WordInformation[] information = allTexts.Words;

            double wordConfidence = 0.0;

            // Needs at least four words, or the index throws IndexOutOfRangeException. The
            // division binds only to the last word's term: confidences 80 (fourth-last) and 100
            // (last) add 80 + 40 = 120 before the loop.
            wordConfidence += information[information.Length - 4].Confidence +
                                information[information.Length - 1].Confidence / 2.5f;

            double Confidence;

            List<string> codeList;

            foreach (WordInformation info in allTexts.Words)
                wordConfidence += info.Confidence;

            // The starting terms stay in the sum, so the result can exceed the plain mean. With
            // the 120 above and four words of 80, 80, 80 and 100, the total is 460, and 460 / 4 =
            // 115.
            Confidence = wordConfidence / allTexts.Words.Length;

            // ReadCode picks code lines out of the detection, and ReadCodes turns them into the
            // PassportInfo.
            codeList = ReadCode(allTexts);

            PassportInfo passport = ReadCodes(codeList);

            return new OcrPassportResult(allTexts.Text, Confidence, passport);
        }
        #endregion

        #region Normal Scanning

        /// <summary>
        /// IronTesseract Text Detection for Normal Text <see cref="OcrInputBase"/>
        /// </summary>
        /// <param name="input"></param>
        /// <returns><see cref="OcrDocAdvancedResult"/></returns>
        internal OcrDocAdvancedResult BeginDetection(OcrInputBase input)
        {
            // All pages are used at their original size, so regions are in original-page pixels.
            Mat[] mats = MatsCombine(input, false);

            string text = "";

            double wordConfidence = 0.0,
            pageConfidence = 0.0;

            int nextWord = 1, confidenceChar = 0;

            List<TableInfo> tableInfos = new List<TableInfo>();

            Tables? tables = null;

            List<NoOutlineRegion> noOutlineRegions = new List<
                NoOutlineRegion>();

            // A Farsi engine ("fas") is always built alongside one engine per configured language;
            // all of them are disposed after the page loop.
            SetOCRScanner FarsiScanner = new SetOCRScanner();

            TessPath farsiPath = FarsiScanner.ResultChoice("fas", false);

            StandardOcr farsiOcr = new StandardOcr(farsiPath, (OcrOptions?)null) { IsResolution = true, IsVertical = false };

            List<StandardOcr> otherOCRs = new List<StandardOcr>();

            List<string> languages = DictationLanguage(Configuration);

            TessPath languagePath;

            StandardOcr languageOcr;

            foreach (string language in languages)
            {
                languagePath = FarsiScanner.ResultChoice(language, false);

                languageOcr = new StandardOcr(languagePath, (OcrOptions?)null) { IsResolution = true, IsVertical = false };

                otherOCRs.Add(languageOcr);
            }

            foreach (Mat mat in mats)
            {
                // Each page goes through the same steps: table structure, then the text layout
                // from FarOcrDetection, then word reading with the Farsi engine and the other
                // engines.
                TableStructure table = TableRecognition(mat);

                TextLayout location = FarOcrDetection(table, mat);

                // Words are ordered by region center Y first, then X. Centers (50,101) and
                // (10,102) therefore keep the first word first even though it lies further right.
                List<WordInformation> information = GetTrueTextInformation(
                    location, farsiOcr, otherOCRs, languages)
                    .OrderBy(word => word.Region.Center.Y)
                    .ThenBy(word => word.Region.Center.X)
                    .ToList();

                foreach (WordInformation word in information)
                {
                    // Only non-empty words with confidence above 1.1 enter the text and the
                    // average. Each is followed by a space, so text ends with a trailing space.
                    if (word.Text != "" && word.Confidence > 1.1f)
                    {
                        text = string.Concat(text, word.Text, " ");

                        wordConfidence += word.Confidence;

                        confidenceChar++;
                    }
                }

                // tableInfos is passed in and returned so it builds up across pages, with nextWord
                // as the page number. tables is rebuilt each page, so the final one covers all
                // pages.
                tableInfos = GetRectangleDetection(information, table, tableInfos, nextWord);

                tables = new Tables(tableInfos);

                // Every word, including empty and low-confidence ones, gets a NoOutlineRegion
                // tagged with the page number.
                foreach (WordInformation info in information)
                {
                    string newText = info.Text;

                    Rect rect = info.Region.BoundingRect();

                    NoOutlineRegion noOutline = new NoOutlineRegion(
                        RectangleOpenToIron(rect), newText, nextWord);

                    noOutlineRegions.Add(noOutline);
                }

                // nextWord is the 1-based page index, not a word index.
                nextWord++;
            };

            // Averaged over every kept word of every page; when none pass the filter, 0.0/0 gives
            // NaN.
            pageConfidence = wordConfidence / confidenceChar;

            farsiOcr.Dispose();

            foreach (StandardOcr ocr in otherOCRs)
                ocr.Dispose();

            // tables stays null when the input has no pages.
            return new OcrDocAdvancedResult(text, pageConfidence, tables, noOutlineRegions);
        }

        /// <summary>
        /// Detect and Add Table Properties
        /// </summary>
        /// <param name="mat"></param>
        /// <returns><see cref="TableStructure"/></returns>
        internal TableStructure TableRecognition(Mat mat)
        {
            // regions is filled only when cells are found; otherwise FreeTextRegions gets an empty
            // list and group stays null.
            List<Rect> regions = new List<Rect>();

            List<TableRow> rows = new List<TableRow>();

            TableGroup? group = null;

            List<Rect> cells = DetectTableCells(mat);

            List<Rect> outside;

            TableStructure structure;

            if (cells.Count() > 0)
            {
                // GroupTableCells splits the detected cells into groups, and each group becomes
                // one TableRow bounded by RowBounds.
                List<List<Rect>> groups = GroupTableCells(cells);

                List<TableRow> matched;

                foreach (List<Rect> cellGroup in groups)
                {
                    List<Rect> rowCells = new List<Rect>();

                    TableRow row;

                    foreach (Rect cell in cellGroup)
                        rowCells.Add(cell);

                    row = new TableRow(rowCells, RowBounds(cellGroup), regions);

                    rows.Add(row);
                }

                // Cell regions are detected per group, and MatchRows pairs them with the rows
                // built above.
                regions = DetectCellRegions(mat, groups);

                matched = MatchRows(rows, regions);

                group = new TableGroup(matched);
            }

            // Free text is found in the areas outside the cell regions; with no table, that means
            // the whole image.
            outside = FreeTextRegions(regions, mat);

            structure = new TableStructure(group, outside);

            return structure;
        }
        #endregion

        #region Image Preparing

        /// <summary>
        /// Get first page as <see cref="Mat"/>
        /// </summary>
        /// <param name="ocrInput"></param>
        /// <param name="resize"></param>
        /// <returns><see cref="Mat"/></returns>
        private Mat MatCombine(OcrInputBase ocrInput, bool resize)
        {
            OcrInputPage page;

            AnyBitmap anyBitmap;

            Mat mat;

            int current_width, current_height;

            Mat result;

            // Orientation correction runs only when isTrue is set and the OS is not macOS. Rotate
            // is called on the caller's input object.
            if (RuntimeInformation.IsOSPlatform(OSPlatform.OSX) == false)
            {
                if (isTrue)
                {
                    // Only the first orientation result is used; a zero angle leaves the input as
                    // it is.
                    OcrPageOrientationResult first = ocrInput.DetectPageOrientation().ToList().First();

                    if (first.RotationAngle != 0)
                    {
                        ocrInput.Rotate(first.RotationAngle);
                    }
                }
            }

            // Only the first page is converted; later pages are ignored.
            page = ocrInput.GetPages().First();

            anyBitmap = page.ToBitmap();

            // The page bitmap's encoded bytes are decoded by OpenCV into a 3-channel BGR Mat.
            mat = Cv2.ImDecode(anyBitmap.GetBytes(), ImreadModes.Color);

            current_width = mat.Size().Width;

            current_height = mat.Size().Height;

            result = new Mat();

            // Size bands are tested in order and the first match wins, using integer division.
            // Width above 860 or height above 575 divides by 7 (1400x1000 → 200x142). Above 620 or
            // 520 divides by 4 (700x500 → 175x125). Width below 200 or height below 300 multiplies
            // by 4 (150x400 → 600x1600). Otherwise the decoded Mat is returned unchanged.
            if (resize)
            {
                if (current_width > 860 || current_height > 575)
                {
                    // fx and fy of 0 make Resize use the explicit target size.
                    result = mat.Resize(new OpenCvSharp.Size(current_width / 7, current_height / 7),
                        fx: 0, fy: 0, InterpolationFlags.Linear);
                }
                else if (current_width > 620 || current_height > 520)
                {
                    result = mat.Resize(new OpenCvSharp.Size(current_width / 4, current_height / 4),
                        fx: 0, fy: 0, InterpolationFlags.Linear);
                }
                else if (current_width < 200 || current_height < 300)
                {
                    result = mat.Resize(new OpenCvSharp.Size(current_width * 4, current_height * 4),
                        fx: 0, fy: 0, InterpolationFlags.Linear);
                }
                else if (current_width < 20 || current_height < 20)
                {
                    result = mat.Resize(new OpenCvSharp.Size(current_width * 8, current_height * 8),
                        fx: 0, fy: 0, InterpolationFlags.Linear);
                }
                else return mat;
            }
            else return mat;

            return result;
        }

        /// <summary>
        /// Get all pages as <see cref="Mat"/> array
        /// </summary>
        /// <param name="ocrInput"></param>
        /// <param name="resize"></param>
        /// <returns><see cref="Mat"/> array</returns>
        private Mat[] MatsCombine(OcrInputBase ocrInput, bool resize)
        {
            // Works like MatCombine but covers every page and skips orientation correction.
            IEnumerable<OcrInputPage> pages = ocrInput.GetPages();

            List<Mat> mats = new List<Mat> { };

            foreach (OcrInputPage page in pages)
            {
                AnyBitmap anyBitmap = page.ToBitmap();

                Mat mat = Cv2.ImDecode(anyBitmap.GetBytes(), ImreadModes.Color);

                int current_width = mat.Size().Width;

                int current_height = mat.Size().Height;

                Mat result = new Mat();

                if (resize)
                {
                    if (current_width > 860 || current_height > 575)
                    {
                        result = mat.Resize(new OpenCvSharp.Size(current_width / 7, current_height / 7),
                            fx: 0, fy: 0, InterpolationFlags.Linear);
                    }
                    else if (current_width > 620 || current_height > 520)
                    {
                        result = mat.Resize(new OpenCvSharp.Size(current_width / 4, current_height / 4),
                            fx: 0, fy: 0, InterpolationFlags.Linear);
                    }
                    else if (current_width < 200 || current_height < 300)
                    {
                        result = mat.Resize(new OpenCvSharp.Size(current_width * 4, current_height * 4),
                            fx: 0, fy: 0, InterpolationFlags.Linear);
                    }
                    else if (current_width < 20 || current_height < 20)
                    {
                        result = mat.Resize(new OpenCvSharp.Size(current_width * 8, current_height * 8),
                            fx: 0, fy: 0, InterpolationFlags.Linear);
                    }
                    else result = mat.Clone();
                }
                else result = mat.Clone();

                mats.Add(result);
            }

            return mats.ToArray();
        }

        /// <summary>
        /// Detect License Plates and cut them out of <see cref="Mat"/>
        /// </summary>
        /// <param name="mat"></param>
        /// <returns>Detected plates and their images</returns>
        private (List<PlateDetection>, Mat[]) DetectOnlyLicencePlates(Mat mat)
        {
            SetOCRScanner scanner = new SetOCRScanner();

            // Engine and Variables are stored on the instance and keep the plate model and label
            // list after the call.
            Engine = scanner.LicencePlatePath();

            PlateDetector detector = new PlateDetector(Engine, null, default(OpenCvSharp.Size?));

            Variables = scanner.LicencePlateLabels();

            List<PlateDetection> plates = detector.Detect(mat, Variables);

            // Each plate Box is copied out of the page as its own Mat, in the same order as
            // plates.
            Mat[] plateMats = plates.Select(plate => mat.Clone(plate.Box)).ToArray();

            return (plates, plateMats);
        }

        /// <summary>
        /// Convert <see cref="Rect"/> to <see cref="Rectangle"/>
        /// </summary>
        /// <param name="rect"></param>
        /// <returns><see cref="Rectangle"/></returns>
        private Rectangle RectangleOpenToIron(Rect rect)
        {
            // Coordinates are copied as pixels with no scaling, so each rectangle refers to the
            // Mat it was measured on.
            int x = rect.X;

            int y = rect.Y;

            int width = rect.Width;

            int height = rect.Height;

            Rectangle rectangle = new Rectangle(x, y, width, height, MeasurementUnits.Pixels);

            return rectangle;
        }

        /// <summary>
        /// Enlarge small License Plate images
        /// </summary>
        /// <param name="mat"></param>
        /// <returns><see cref="Mat"/></returns>
        private Mat PHConvert(Mat mat)
        {
            Mat result = new Mat();

            int current_width = mat.Size().Width;

            int current_height = mat.Size().Height;

            // Both sides must be small: width below 35 and height below 28. Width is then
            // multiplied by 8 and height by 7, so 30x20 becomes 240x140; any other size is cloned,
            // so a new Mat is always returned.
            if (current_width < 35 && current_height < 28)
                result = mat.Resize(new OpenCvSharp.Size(current_width * 8, current_height * 7),
                    fx: 0, fy: 0, InterpolationFlags.Linear);
            else
                result = mat.Clone();

            return result;
        }
        #endregion
    }
}
