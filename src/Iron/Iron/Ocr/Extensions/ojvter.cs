/*
 * Runs the document-reading workflows on top of OpenCV images. Input pages are decoded into Mats,
 * optionally rescaled, then read by ojvtye instances built from models that ojvtes loads. The
 * results are folded into photo, licence-plate, passport or advanced-document result objects with
 * text, boxes and averaged confidences. Shared instance state set by the constructor (character
 * filters and the language list) and by the entry points (mode flags, last loaded model) carries
 * from one call to the next. RecognizeImage and RecognizeImages are the common path, and they
 * switch to per-language passes whose outputs cwpesg merges when more than one language is
 * configured.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

using IronOcr;
using IronOcr.Extension.AdvancedScan;
using EvtaLiaware.Drawing;
using OpenCvSharp;
using Size = OpenCvSharp.Size;

namespace Iron.Ocr.Extensions
{
    internal partial class ojvter
    {
        /// <summary>
        /// Replaced each time a recognition method loads a model, so it only ever refers to the
        /// most recently loaded one.
        /// </summary>
        private ojvtyv _textModel;

        /// <summary>
        /// Loaded again by each DetectLicensePlates call and used there to build the ojvtyo
        /// detector.
        /// </summary>
        private ojvtyp _plateDetectorModel;

        /// <summary>
        /// Fetched from the model loader alongside the plate detector model and handed to the
        /// detector's wjwvgl call.
        /// </summary>
        private string[] _plateLabels;

        /// <summary>
        /// UTF-8 bytes of the configured whitelist, encoded once in the constructor and passed
        /// unchanged to every gvuebv call.
        /// </summary>
        private byte[] _whitelistBytes;

        /// <summary>
        /// UTF-8 bytes of the configured blacklist; the multi-language paths decode this back to a
        /// string to build an extended blacklist.
        /// </summary>
        private byte[] _blacklistBytes;

        private OcrLanguage _language;

        /// <summary>
        /// Turned into a list of language strings by cwpesf before each recognition; its count
        /// decides between the single-model and multi-language paths.
        /// </summary>
        private List<object> _languages;

        private bool _isPhotoMode;

        private bool _isLicensePlateMode;

        /// <summary>
        /// Set by ReadPassport just before it calls RecognizeImage and never cleared, so every
        /// later RecognizeImage call on the same instance keeps the passport language check.
        /// </summary>
        private bool _isPassportMode;

        /// <summary>
        /// Fails immediately on non-Windows platforms. It leaves the character filters and language
        /// list unset, and only the other constructor assigns them.
        /// </summary>
        internal ojvter()
        {
            if (!RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
            {
                throw new ExtensionAdvancedScanException(ojvtzh.wdvcvz(2174));
            }
        }

        /// <summary>
        /// Performs the same platform check, then copies the character filters and languages out of
        /// the supplied configuration so the later calls do not need it.
        /// </summary>
        internal ojvter(CydaDor tesseract)
        {
            if (!RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
            {
                throw new ExtensionAdvancedScanException(ojvtzh.wdvcvz(2234));
            }
            _whitelistBytes = Encoding.UTF8.GetBytes(tesseract.Configuration.WhiteListCharacters);
            _blacklistBytes = Encoding.UTF8.GetBytes(tesseract.Configuration.BlackListCharacters);
            _language = tesseract.Language;
            _languages = tesseract.urrixo;
        }

        /// <summary>
        /// Reads one image and disposes it. With several languages the work is handed to
        /// RecognizeImageMultiLanguage, which leaves the caller's Mat undisposed.
        /// </summary>
        internal ojvtyk RecognizeImage(Mat image)
        {
            List<string> languages = cwpesf(_languages);
            // The passport check runs before the language-count branch, so a wrong first language
            // fails even when several languages are configured.
            if (_isPassportMode && languages[ojvtzi.wdvcwd(0)] != ojvtzh.wdvcvz(2324))
            {
                throw new ExtensionAdvancedScanException(ojvtzh.wdvcvz(2307));
            }
            if (languages.Count > ojvtzi.wdvcwd(1))
            {
                return RecognizeImageMultiLanguage(image, languages);
            }
            // Loads a model for the first language only, and builds a new ojvtye around it for
            // this single call.
            ojvtes modelLoader = new ojvtes();
            _textModel = modelLoader.xuhsex(languages[ojvtzi.wdvcwd(0)], ojvtzi.wdvcwd(0) != 0);
            using (var engine = new ojvtye(_textModel)
            {
                qadmhc = ojvtzi.wdvcwd(1) != 0,
                qadmhb = ojvtzi.wdvcwd(0) != 0
            })
            {
                // The using block hands ownership of the caller's Mat to this method, so callers
                // must not reuse the image afterwards.
                using (image)
                {
                    ojvtyk result = engine.gvuebv(image, _whitelistBytes, _blacklistBytes);
                    return result;
                }
            }
        }

        /// <summary>
        /// Batch form of RecognizeImage: one model and one ojvtye serve every page, and results
        /// come back in input order.
        /// </summary>
        internal ojvtyk[] RecognizeImages(Mat[] images)
        {
            List<string> languages = cwpesf(_languages);
            if (languages.Count > ojvtzi.wdvcwd(1))
            {
                return RecognizeImagesMultiLanguage(images, languages);
            }
            ojvtes modelLoader = new ojvtes();
            _textModel = modelLoader.xuhsex(languages[ojvtzi.wdvcwd(0)], ojvtzi.wdvcwd(0) != 0);
            List<ojvtyk> results = new List<ojvtyk>();
            using (var engine = new ojvtye(_textModel)
            {
                qadmhc = ojvtzi.wdvcwd(1) != 0,
                qadmhb = ojvtzi.wdvcwd(0) != 0
            })
            {
                Mat[] pages = images;
                for (int index = ojvtzi.wdvcwd(0); index < pages.Length; index += ojvtzi.wdvcwd(1))
                {
                    Mat page = pages[index];
                    // Each page is disposed straight after it is read, so the caller's array holds
                    // disposed Mats when this returns.
                    using (page)
                    {
                        results.Add(engine.gvuebv(page, _whitelistBytes, _blacklistBytes));
                    }
                }
            }
            return results.ToArray();
        }

        /// <summary>
        /// Runs one pass per language on the same image and merges the passes with cwpesg, which
        /// also receives the primary pass's count of jcbllv entries.
        /// </summary>
        internal ojvtyk RecognizeImageMultiLanguage(Mat image, List<string> languages)
        {
            ojvtes modelLoader = new ojvtes();
            int primaryWordCount = ojvtzi.wdvcwd(0);
            string primaryCharacters = modelLoader.xuhsey(languages[ojvtzi.wdvcwd(0)]);
            string blacklist = Encoding.UTF8.GetString(_blacklistBytes);
            // Appending the characters returned for the primary language means the later passes
            // also blacklist those characters, on top of the configured blacklist.
            string extendedBlacklist = blacklist + primaryCharacters;
            List<ojvtyk> results = new List<ojvtyk>();
            for (int i = ojvtzi.wdvcwd(0); i < languages.Count; i += ojvtzi.wdvcwd(1))
            {
                Mat copy = image.Clone();
                // A fresh model is loaded for every language in turn, so a run over N languages
                // loads N models.
                _textModel = modelLoader.xuhsex(languages[i], ojvtzi.wdvcwd(1) != 0);
                using (var engine = new ojvtye(_textModel)
                {
                    qadmhc = ojvtzi.wdvcwd(1) != 0,
                    qadmhb = ojvtzi.wdvcwd(0) != 0
                })
                {
                    using (copy)
                    {
                        // Every pass after the first uses the extended blacklist; only the first
                        // pass keeps the configured one.
                        if (i > ojvtzi.wdvcwd(0))
                        {
                            byte[] extendedBlacklistBytes = Encoding.UTF8.GetBytes(extendedBlacklist);
                            ojvtyk secondaryResult = engine.gvuebv(image, _whitelistBytes, extendedBlacklistBytes);
                            results.Add(secondaryResult);
                            continue;
                        }
                        ojvtyk primaryResult = engine.gvuebv(image, _whitelistBytes, _blacklistBytes);
                        results.Add(primaryResult);
                        // Captured only from the first language's pass and then passed to cwpesg;
                        // if languages were empty it would keep its starting value.
                        primaryWordCount = primaryResult.jcbllv.Count();
                        continue;
                    }
                }
            }
            return cwpesg(results, primaryWordCount);
        }

        /// <summary>
        /// Same per-language scheme as RecognizeImageMultiLanguage, applied to each page
        /// separately, so it yields one merged result per page in page order.
        /// </summary>
        internal ojvtyk[] RecognizeImagesMultiLanguage(Mat[] images, List<string> languages)
        {
            ojvtes modelLoader = new ojvtes();
            List<ojvtyk> results = new List<ojvtyk>();
            // The extended blacklist depends only on the primary language, so it is built once and
            // shared by all pages.
            string primaryCharacters = modelLoader.xuhsey(languages[ojvtzi.wdvcwd(0)]);
            string blacklist = Encoding.UTF8.GetString(_blacklistBytes);
            string extendedBlacklist = blacklist + primaryCharacters;
            foreach (Mat page in images)
            {
                // Reset for each page so that the page's own primary pass supplies the count
                // handed to cwpesg.
                int primaryWordCount = ojvtzi.wdvcwd(0);
                List<ojvtyk> pageResults = new List<ojvtyk>();
                for (int j = ojvtzi.wdvcwd(0); j < languages.Count; j += ojvtzi.wdvcwd(1))
                {
                    Mat copy = page.Clone();
                    _textModel = modelLoader.xuhsex(languages[j], ojvtzi.wdvcwd(1) != 0);
                    using (var engine = new ojvtye(_textModel)
                    {
                        qadmhc = ojvtzi.wdvcwd(1) != 0,
                        qadmhb = ojvtzi.wdvcwd(0) != 0
                    })
                    {
                        using (copy)
                        {
                            if (j > ojvtzi.wdvcwd(0))
                            {
                                byte[] extendedBlacklistBytes = Encoding.UTF8.GetBytes(extendedBlacklist);
                                ojvtyk secondaryResult = engine.gvuebv(page, _whitelistBytes, extendedBlacklistBytes);
                                pageResults.Add(secondaryResult);
                                continue;
                            }
                            ojvtyk primaryResult = engine.gvuebv(page, _whitelistBytes, _blacklistBytes);
                            pageResults.Add(primaryResult);
                            primaryWordCount = primaryResult.jcbllv.Count();
                            continue;
                        }
                    }
                }
                results.Add(cwpesg(pageResults, primaryWordCount));
            }
            return results.ToArray();
        }

        /// <summary>
        /// Reads with an engine owned by the caller, which this method does not dispose, but it
        /// does dispose the image.
        /// </summary>
        internal ojvtyk RecognizeWithEngine(Mat image, ojvtye engine, string blacklist = "")
        {
            ojvtyk result;
            using (image)
            {
                // An empty string selects the configured blacklist bytes; any other value is
                // encoded as UTF-8 and replaces the configured blacklist for this call rather than
                // extending it.
                if (blacklist == "")
                {
                    ojvtyk defaultResult = engine.gvuebv(image, _whitelistBytes, _blacklistBytes);
                    return defaultResult;
                }
                byte[] blacklistBytes = Encoding.UTF8.GetBytes(blacklist);
                ojvtyk customResult = engine.gvuebv(image, _whitelistBytes, blacklistBytes);
                result = customResult;
            }
            return result;
        }

        /// <summary>
        /// Reads the first page only and keeps lines that contain at least one letter or digit. The
        /// confidence is the starting value plus the kept lines' breepv values, divided by the
        /// number of kept lines.
        /// </summary>
        internal OcrPhotoResult ReadPhoto(OcrInputBase input)
        {
            Mat image = LoadFirstPage(input, ojvtzi.wdvcwd(1) != 0);
            // This flag is set after the page is loaded and is not read by any code here.
            _isPhotoMode = ojvtzi.wdvcwd(1) != 0;
            ojvtyk recognition = RecognizeImage(image);
            List<string> words = new List<string>();
            List<Rectangle> boxes = new List<Rectangle>();
            double confidenceSum = ojvtzi.wdvcwg(1);
            ojvtyl[] lines = recognition.jcbllv;
            for (int i = ojvtzi.wdvcwd(0); i < lines.Length; i += ojvtzi.wdvcwd(1))
            {
                ojvtyl line = lines[i];
                // Lines made only of punctuation or whitespace are dropped from the words, the
                // boxes and the confidence. The full text in jcbllw still includes them.
                bool hasText = line.breepu.Any((char c) => char.IsLetterOrDigit(c));
                if (hasText)
                {
                    words.Add(line.breepu);
                    // Each kept line's box is the upright bounding rectangle of its breept shape,
                    // converted to a pixel-unit Rectangle.
                    boxes.Add(ToRectangle(line.breept.BoundingRect()));
                    confidenceSum += line.breepv;
                }
            }
            double confidence = confidenceSum / (double)boxes.Count;
            return new OcrPhotoResult(recognition.jcbllw, confidence, words, boxes);
        }

        /// <summary>
        /// Multi-page form of ReadPhoto: every page is read in one batch through RecognizeImages,
        /// and the text of the pages is joined with no separator between them.
        /// </summary>
        internal OcrPhotoResult ReadPhotoPages(OcrInputBase input)
        {
            Mat[] pages = LoadPages(input, ojvtzi.wdvcwd(1) != 0);
            _isPhotoMode = ojvtzi.wdvcwd(1) != 0;
            string text = "";
            double confidenceSum = ojvtzi.wdvcwg(1);
            double pageConfidenceSum = ojvtzi.wdvcwg(1);
            List<string> words = new List<string>();
            List<Rectangle> boxes = new List<Rectangle>();
            List<int> pageNumbers = new List<int>();
            int pageNumber = ojvtzi.wdvcwd(1);
            // RecognizeImages disposes every Mat in pages, so the array must not be used after
            // this call.
            ojvtyk[] recognitions = RecognizeImages(pages);
            for (int i = ojvtzi.wdvcwd(0); i < recognitions.Length; i += ojvtzi.wdvcwd(1))
            {
                ojvtyk recognition = recognitions[i];
                ojvtyl[] lines = recognition.jcbllv;
                for (int j = ojvtzi.wdvcwd(0); j < lines.Length; j += ojvtzi.wdvcwd(1))
                {
                    ojvtyl line = lines[j];
                    bool hasText = line.breepu.Any((char c) => char.IsLetterOrDigit(c));
                    if (hasText)
                    {
                        words.Add(line.breepu);
                        boxes.Add(ToRectangle(line.breept.BoundingRect()));
                        confidenceSum += line.breepv;
                    }
                }
                text += recognition.jcbllw;
                // confidenceSum and boxes are not cleared between pages, so they cover every kept
                // word read so far.
                pageConfidenceSum = confidenceSum;
                pageNumbers.Add(pageNumber);
                pageNumber += ojvtzi.wdvcwd(1);
            }
            // A single mean over every kept line of every page, not a mean of per-page means.
            double confidence = pageConfidenceSum / (double)boxes.Count;
            // The page number list is attached only when the page count is above the
            // ojvtzi.wdvcwd(1) threshold; otherwise the single-page constructor is used.
            if (pageNumbers.Count > ojvtzi.wdvcwd(1))
            {
                return new OcrPhotoResult(text, confidence, words, boxes, pageNumbers);
            }
            return new OcrPhotoResult(text, confidence, words, boxes);
        }

        /// <summary>
        /// Detects plates on the first page, then reads each cropped plate separately. The
        /// confidence is the mean over plates of each plate's mean line confidence.
        /// </summary>
        internal OcrLicensePlateResult ReadLicensePlate(OcrInputBase input)
        {
            var (plates, plateImages) = DetectLicensePlates(LoadFirstPage(input, ojvtzi.wdvcwd(0) != 0));
            _isLicensePlateMode = ojvtzi.wdvcwd(1) != 0;
            string text = "";
            double confidenceSum = ojvtzi.wdvcwg(1);
            double plateConfidenceSum = ojvtzi.wdvcwg(1);
            List<string> plateTexts = new List<string>();
            List<Rectangle> plateBoxes = new List<Rectangle>();
            for (int i = ojvtzi.wdvcwd(0); i < plateImages.Length; i += ojvtzi.wdvcwd(1))
            {
                Mat plateImage = plateImages[i];
                // UpscaleSmallPlate always returns a new Mat, so the cropped plate image is left
                // intact when RecognizeImage disposes its input.
                Mat upscaled = UpscaleSmallPlate(plateImage);
                ojvtyk recognition = RecognizeImage(upscaled);
                upscaled.Dispose();
                text += recognition.jcbllw;
                plateTexts.Add(text);
                ojvtyl[] lines = recognition.jcbllv;
                // Reset for every plate so that the line sum belongs to that plate alone.
                confidenceSum = ojvtzi.wdvcwg(1);
                for (int j = ojvtzi.wdvcwd(0); j < lines.Length; j += ojvtzi.wdvcwd(1))
                {
                    ojvtyl line = lines[j];
                    confidenceSum += line.breepv;
                }
                // A plate with no lines adds the fallback value instead of dividing by zero.
                plateConfidenceSum += recognition.jcbllv.Length > ojvtzi.wdvcwd(0) ? confidenceSum / (double)recognition.jcbllv.Length : ojvtzi.wdvcwg(1);
            }
            double confidence = plateConfidenceSum / (double)plateImages.Length;
            // The boxes come from the detector output, in detection order, and not from the OCR
            // lines.
            foreach (ojvtyn plate in plates)
            {
                plateBoxes.Add(ToRectangle(plate.cxbnep));
            }
            return new OcrLicensePlateResult(text, plateBoxes, confidence);
        }

        /// <summary>
        /// Allows only a limited number of languages, and RecognizeImage additionally requires the
        /// first language to match the passport language.
        /// </summary>
        internal OcrPassportResult ReadPassport(OcrInputBase input)
        {
            if (_languages.Count > ojvtzi.wdvcwd(1))
            {
                throw new ExtensionAdvancedScanException(ojvtzh.wdvcvz(2515));
            }
            Mat image = LoadFirstPage(input, ojvtzi.wdvcwd(1) != 0);
            // The flag must be set before RecognizeImage runs, because that is where the language
            // check reads it.
            _isPassportMode = ojvtzi.wdvcwd(1) != 0;
            ojvtyk recognition = RecognizeImage(image);
            ojvtyl[] lines = recognition.jcbllv;
            double confidenceSum = ojvtzi.wdvcwg(1);
            // Indexes from the end of the line array, so the recognition must return at least as
            // many lines as the larger offset; otherwise the array access throws.
            confidenceSum += lines[lines.Length - ojvtzi.wdvcwd(4)].breepv + lines[lines.Length - ojvtzi.wdvcwd(1)].breepv / ojvtzi.wdvcwf(4);
            ojvtyl[] allLines = recognition.jcbllv;
            for (int i = ojvtzi.wdvcwd(0); i < allLines.Length; i += ojvtzi.wdvcwd(1))
            {
                ojvtyl line = allLines[i];
                confidenceSum += line.breepv;
            }
            double confidence = confidenceSum / (double)recognition.jcbllv.Length;
            // cwpesc derives a list of strings from the recognition, and cwpesb turns that list
            // into the PassportInfo returned with the text.
            List<string> machineReadableLines = cwpesc(recognition);
            PassportInfo passportInfo = cwpesb(machineReadableLines);
            return new OcrPassportResult(recognition.jcbllw, confidence, passportInfo);
        }

        /// <summary>
        /// Reads every page by first locating tables, then recognising cell contents with a default
        /// engine plus one engine per language. The results are collected as filtered text, table
        /// information and one region per recognised word.
        /// </summary>
        internal OcrDocAdvancedResult ReadDocumentAdvanced(OcrInputBase input)
        {
            Mat[] pages = LoadPages(input, ojvtzi.wdvcwd(0) != 0);
            string text = "";
            double confidenceSum = ojvtzi.wdvcwg(1);
            double confidence = ojvtzi.wdvcwg(1);
            int pageNumber = ojvtzi.wdvcwd(1);
            int wordCount = ojvtzi.wdvcwd(0);
            List<TableInfo> tableInfos = new List<TableInfo>();
            Tables tables = null;
            List<NoOutlineRegion> regions = new List<NoOutlineRegion>();
            ojvtes modelLoader = new ojvtes();
            // The default model is chosen by a fixed name from ojvtzh, independent of the
            // configured languages.
            ojvtyv defaultModel = modelLoader.xuhsex(ojvtzh.wdvcvz(5683), ojvtzi.wdvcwd(0) != 0);
            var defaultEngine = new ojvtye(defaultModel)
            {
                qadmhc = ojvtzi.wdvcwd(1) != 0,
                qadmhb = ojvtzi.wdvcwd(0) != 0
            };
            // The per-language engines are built once and reused for all pages, then disposed
            // together after the page loop.
            List<ojvtye> languageEngines = new List<ojvtye>();
            List<string> languages = cwpesf(_languages);
            foreach (string language in languages)
            {
                ojvtyv languageModel = modelLoader.xuhsex(language, ojvtzi.wdvcwd(0) != 0);
                var languageEngine = new ojvtye(languageModel)
                {
                    qadmhc = ojvtzi.wdvcwd(1) != 0,
                    qadmhb = ojvtzi.wdvcwd(0) != 0
                };
                languageEngines.Add(languageEngine);
            }
            foreach (Mat page in pages)
            {
                ojvtev tableLayout = DetectTables(page);
                ojvtex cells = cwpetd(tableLayout, page);
                // Words are sorted by breepw and then by breepx, so text and regions follow that
                // order rather than the order cwpetc returns.
                List<ojvtyl> words = (from entry in cwpetc(cells, defaultEngine, languageEngines, languages)
                                      orderby entry.breepw, entry.breepx
                                      select entry).ToList();
                foreach (ojvtyl word in words)
                {
                    // Only non-empty words above the ojvtzi.wdvcwf(9) confidence threshold reach
                    // the text and the confidence. The region list below includes every word.
                    if (word.breepu != "" && word.breepv > ojvtzi.wdvcwf(9))
                    {
                        text = text + word.breepu + ojvtzh.wdvcvz(5691);
                        confidenceSum += word.breepv;
                        wordCount += ojvtzi.wdvcwd(1);
                    }
                }
                // The accumulated list is passed in and the result replaces it, so table
                // information builds up across pages, tagged with each page's number.
                tableInfos = cwpetg(words, tableLayout, tableInfos, pageNumber);
                // Rebuilt on every page; the returned Tables reflects the list after the last
                // page. It stays null if there are no pages.
                tables = new Tables(tableInfos);
                foreach (ojvtyl word in words)
                {
                    string wordText = word.breepu;
                    Rect rect = word.breept.BoundingRect();
                    Rectangle bbox = ToRectangle(rect);
                    NoOutlineRegion region = new NoOutlineRegion(bbox, wordText, pageNumber);
                    regions.Add(region);
                }
                pageNumber += ojvtzi.wdvcwd(1);
            }
            // The mean is over the words that passed the filter, and the starting value of
            // confidenceSum is included in the numerator.
            confidence = confidenceSum / (double)wordCount;
            defaultEngine.Dispose();
            foreach (ojvtye languageEngine in languageEngines)
            {
                languageEngine.Dispose();
            }
            return new OcrDocAdvancedResult(text, confidence, tables, regions);
        }

        /// <summary>
        /// Finds line rectangles, groups them and derives table bounds and cell rectangles from the
        /// groups. When no line rectangles are found, the table set stays null and the bounds list
        /// stays empty.
        /// </summary>
        internal ojvtev DetectTables(Mat image)
        {
            List<Rect> tableBounds = new List<Rect>();
            List<ojvtet> tableGroups = new List<ojvtet>();
            ojvteu tableSet = null;
            List<Rect> lineRects = cwpesh(image);
            if (lineRects.Count() > ojvtzi.wdvcwd(0))
            {
                List<List<Rect>> groups = cwpesk(lineRects);
                foreach (List<Rect> group in groups)
                {
                    List<Rect> groupRects = new List<Rect>();
                    foreach (Rect rect in group)
                    {
                        groupRects.Add(rect);
                    }
                    // Each group is copied into its own list, so ojvtet does not share the list
                    // that cwpesk returned.
                    ojvtet tableGroup = new ojvtet(groupRects, cwpeso(group), tableBounds);
                    tableGroups.Add(tableGroup);
                }
                // tableBounds is replaced only after the groups are built, so each ojvtet was
                // constructed with the list that existed before this assignment.
                tableBounds = cwpesn(image, groups);
                List<Rect> cellRects = cwpesm(tableGroups, tableBounds);
                tableSet = new ojvteu(cellRects);
            }
            // Runs even when no tables were found, in which case cwpesy receives an empty bounds
            // list.
            Rect contentArea = cwpesy(tableBounds, image);
            ojvtev result = new ojvtev(tableSet, contentArea);
            return result;
        }

        /// <summary>
        /// Decodes the first page as a colour Mat. When rescale is set, the first matching size
        /// band decides the new size: the downscale bands are tested before the upscale bands, and
        /// unmatched sizes are returned as decoded.
        /// </summary>
        private Mat LoadFirstPage(OcrInputBase input, bool rescale)
        {
            OcrInputPage page = input.GetPages().First();
            AnyBitmap bitmap = page.ToBitmap();
            Mat decoded = Cv2.ImDecode(bitmap.GetBytes(), ImreadModes.Color);
            int width = decoded.Size().Width;
            int height = decoded.Size().Height;
            Mat resized = new Mat();
            if (rescale)
            {
                if (width > ojvtzi.wdvcwd(48) || height > ojvtzi.wdvcwd(49))
                {
                    // Integer division drops any remainder, so the new size is rounded down in
                    // each dimension.
                    resized = decoded.Resize(new Size(width / ojvtzi.wdvcwd(6), height / ojvtzi.wdvcwd(6)), ojvtzi.wdvcwg(1), ojvtzi.wdvcwg(1), InterpolationFlags.Linear);
                }
                else if (width > ojvtzi.wdvcwd(50) || height > ojvtzi.wdvcwd(51))
                {
                    resized = decoded.Resize(new Size(width / ojvtzi.wdvcwd(4), height / ojvtzi.wdvcwd(4)), ojvtzi.wdvcwg(1), ojvtzi.wdvcwg(1), InterpolationFlags.Linear);
                }
                else if (width < ojvtzi.wdvcwd(52) || height < ojvtzi.wdvcwd(53))
                {
                    resized = decoded.Resize(new Size(width * ojvtzi.wdvcwd(4), height * ojvtzi.wdvcwd(4)), ojvtzi.wdvcwg(1), ojvtzi.wdvcwg(1), InterpolationFlags.Linear);
                }
                else if (width < ojvtzi.wdvcwd(16) || height < ojvtzi.wdvcwd(16))
                {
                    resized = decoded.Resize(new Size(width * ojvtzi.wdvcwd(7), height * ojvtzi.wdvcwd(7)), ojvtzi.wdvcwg(1), ojvtzi.wdvcwg(1), InterpolationFlags.Linear);
                }
                else
                {
                    return decoded;
                }
            }
            else
            {
                // Without rescaling the decoded Mat itself is returned, not a copy.
                return decoded;
            }
            return resized;
        }

        /// <summary>
        /// Same size bands as LoadFirstPage, applied to every page. Here unchanged pages are
        /// cloned, so every returned Mat is separate from the decoded one.
        /// </summary>
        private Mat[] LoadPages(OcrInputBase input, bool rescale)
        {
            IEnumerable<OcrInputPage> pages = input.GetPages();
            List<Mat> images = new List<Mat>();
            foreach (OcrInputPage page in pages)
            {
                AnyBitmap bitmap = page.ToBitmap();
                Mat decoded = Cv2.ImDecode(bitmap.GetBytes(), ImreadModes.Color);
                int width = decoded.Size().Width;
                int height = decoded.Size().Height;
                Mat resized = new Mat();
                if (rescale)
                {
                    if (width > ojvtzi.wdvcwd(48) || height > ojvtzi.wdvcwd(49))
                    {
                        resized = decoded.Resize(new Size(width / ojvtzi.wdvcwd(6), height / ojvtzi.wdvcwd(6)), ojvtzi.wdvcwg(1), ojvtzi.wdvcwg(1), InterpolationFlags.Linear);
                    }
                    else if (width > ojvtzi.wdvcwd(50) || height > ojvtzi.wdvcwd(51))
                    {
                        resized = decoded.Resize(new Size(width / ojvtzi.wdvcwd(4), height / ojvtzi.wdvcwd(4)), ojvtzi.wdvcwg(1), ojvtzi.wdvcwg(1), InterpolationFlags.Linear);
                    }
                    else if (width < ojvtzi.wdvcwd(52) || height < ojvtzi.wdvcwd(53))
                    {
                        resized = decoded.Resize(new Size(width * ojvtzi.wdvcwd(4), height * ojvtzi.wdvcwd(4)), ojvtzi.wdvcwg(1), ojvtzi.wdvcwg(1), InterpolationFlags.Linear);
                    }
                    else if (width < ojvtzi.wdvcwd(16) || height < ojvtzi.wdvcwd(16))
                    {
                        resized = decoded.Resize(new Size(width * ojvtzi.wdvcwd(7), height * ojvtzi.wdvcwd(7)), ojvtzi.wdvcwg(1), ojvtzi.wdvcwg(1), InterpolationFlags.Linear);
                    }
                    else
                    {
                        resized = decoded.Clone();
                    }
                }
                else
                {
                    resized = decoded.Clone();
                }
                images.Add(resized);
            }
            return images.ToArray();
        }

        /// <summary>
        /// Runs the plate detector on the image and returns the detections together with one Mat
        /// per detection, built by jhemae in the same order.
        /// </summary>
        private (List<ojvtyn>, Mat[]) DetectLicensePlates(Mat image)
        {
            // The closure object carries the image and this instance into jhemae, which is used as
            // the selector below.
            qvkdbr closure = new qvkdbr();
            closure.unntsb = image;
            closure.unntsc = this;
            ojvtes modelLoader = new ojvtes();
            _plateDetectorModel = modelLoader.xuhsez();
            ojvtyo detector = new ojvtyo(_plateDetectorModel);
            _plateLabels = modelLoader.xuhsfa();
            List<ojvtyn> plates = detector.wjwvgl(closure.unntsb, _plateLabels);
            // Select keeps the detection order, so plateImages[i] corresponds to plates[i].
            Mat[] plateImages = plates.Select(new Func<ojvtyn, Mat>(closure.jhemae)).ToArray();
            return (plates, plateImages);
        }

        /// <summary>
        /// Copies X, Y, Width and Height unchanged into a Rectangle measured in pixels.
        /// </summary>
        private Rectangle ToRectangle(Rect rect)
        {
            int x = rect.X;
            int y = rect.Y;
            int width = rect.Width;
            int height = rect.Height;
            Rectangle result = new Rectangle(x, y, width, height, MeasurementUnits.Pixels);
            return result;
        }

        /// <summary>
        /// Upscales only when both width and height fall below their thresholds, using separate
        /// factors for width and height. Otherwise it returns a clone, so the caller always
        /// receives a new Mat it may dispose.
        /// </summary>
        private Mat UpscaleSmallPlate(Mat image)
        {
            Mat result = new Mat();
            int width = image.Size().Width;
            int height = image.Size().Height;
            if (width < ojvtzi.wdvcwd(31) && height < ojvtzi.wdvcwd(54))
            {
                result = image.Resize(new Size(width * ojvtzi.wdvcwd(7), height * ojvtzi.wdvcwd(6)), ojvtzi.wdvcwg(1), ojvtzi.wdvcwg(1), InterpolationFlags.Linear);
            }
            else
            {
                result = image.Clone();
            }
            return result;
        }

        /// <summary>
        /// Clamps each edge of the rectangle into the image bounds before rebuilding it from its
        /// edges. For example, a Right of 30 against a bounds width of 20 becomes 20, so the
        /// rebuilt width shrinks to match.
        /// </summary>
        private Rect ClampRect(Rect rect, Size bounds)
        {
            return Rect.FromLTRB(Clamp(rect.Left, ojvtzi.wdvcwd(0), bounds.Width), Clamp(rect.Top, ojvtzi.wdvcwd(0), bounds.Height), Clamp(rect.Right, ojvtzi.wdvcwd(0), bounds.Width), Clamp(rect.Bottom, ojvtzi.wdvcwd(0), bounds.Height));
        }

        /// <summary>
        /// Clamp(-5, 0, 100) returns 0, Clamp(150, 0, 100) returns 100 and Clamp(40, 0, 100)
        /// returns 40.
        /// </summary>
        private int Clamp(int value, int min, int max)
        {
            // The lower bound is tested first, so if min exceeds max then any value below min
            // returns min.
            if (value < min)
            {
                return min;
            }
            if (value > max)
            {
                return max;
            }
            return value;
        }
    }
}
