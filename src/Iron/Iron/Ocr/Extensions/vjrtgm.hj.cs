/*
 * Runs several kinds of OCR read (photo, license plate, passport, handwriting and table-aware
 * document) and turns the recognized words into the matching result objects. Each read method
 * first stores its mode in yoxthu, then pre-processes the input, except the document read, which
 * builds its own words. The document read converts pages to bitmaps and finds table outline cells
 * as flat five-integer records. It passes them to the internals client to read text, then groups
 * the words into tables and regions by order. Construction copies character filters, language and
 * the searchable-PDF flag from a configured engine, and throws on unsupported architectures. When
 * the searchable-PDF flag is set, yoxthw is attached to results at once; otherwise the document
 * read defers that work into a callback on the result.
 */
using IronOcr;
using IronOcr.Extension.AdvancedScan;
using EvtaLiaware.Drawing;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.Processing;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using Rectangle = EvtaLiaware.Drawing.Rectangle;

namespace Iron.Ocr.Extensions
{
    // Provides advanced scan OCR functionality.
    internal partial class vjrtgm
    {
        public const char eycuft = 'P';
        public const char eycufu = '<';
        public const int eycufv = 2;
        public const int eycufw = 44;
        public const int eycufx = 88;
        public const int eycufy = 0;
        public const int eycufz = 2;
        public const int eycuga = 5;
        public const int eycugb = 5;
        public const int eycugc = 0;
        public const int eycugd = 9;
        public const int eycuge = 10;
        public const int eycugf = 13;
        public const int eycugg = 13;
        public const int eycugh = 21;
        public const int eycugi = 6;
        public const int eycugj = 20;
        public const int eycugk = 28;
        public const int eycugl = 42;
        public const float eycugm = 0.7f;

        #region Private field

        private static readonly phwtjo eycugn;
        private static readonly Regex eycugo;
        private static readonly Regex eycugp;
        private static readonly Regex eycugq;
        private static readonly Regex eycugr;
        private static readonly string[] eycugs;
        private static readonly Regex eycugt;
        private static readonly Dictionary<char, char> eycugu;
        private static readonly Dictionary<char, char> eycugv;

        #endregion

        #region Properties

        /// <summary>
        /// Character whitelist copied from the engine configuration and passed to the table read;
        /// null when the parameterless constructor is used.
        /// </summary>
        private string yoxthq { get; set; }
        /// <summary>
        /// Character blacklist copied from the engine configuration, used alongside yoxthq.
        /// </summary>
        private string yoxthr { get; set; }
        private IronOcr.OcrLanguage yoxths { get; set; }
        /// <summary>
        /// Language list taken from the engine; diyfut turns it into the languages handed to the
        /// table read.
        /// </summary>
        private List<object> yoxtht { get; set; }
        /// <summary>
        /// Current read mode, overwritten at the start of each read method and left set after it
        /// returns.
        /// </summary>
        private phwtjm yoxthu { get; set; }
        /// <summary>
        /// Searchable-PDF flag; it decides whether the input and yoxthw are attached to results
        /// immediately.
        /// </summary>
        private bool yoxthv { get; set; }
        /// <summary>
        /// Data assigned to a result's cldrwh; in the document read it is attached after diyfud has
        /// run.
        /// </summary>
        private List<vjrtft> yoxthw { get; set; }
        /// <summary>
        /// True only when the constructor received ModelType.Lite.
        /// </summary>
        private bool yoxthx { get; set; }

        // True when the process runs on a processor architecture the native engine does not support.
        private bool yoxthy
        {
            get
            {
                // Arm, Arm64 and X86 yield true; X64 and any other value yield false.
                var architecture = RuntimeInformation.OSArchitecture;
                return architecture == Architecture.Arm || architecture == Architecture.Arm64 || architecture == Architecture.X86;
            }
        }
        #endregion

        #region Constructor
        
        // Initializes a new instance of this class.
        
        internal vjrtgm()
        {
            
            yoxthv = false;
            yoxthx = false;
            // The architecture check runs before any other field is set, so an unsupported host
            // fails at construction with fields left at their defaults.
            diyftm();
        }
        
        // Initializes a new instance of this class.
        
        internal vjrtgm(CydaDor tesseract, ModelType modelType = ModelType.Normal)
        {
            
            yoxthv = false;
            yoxthx = false;
            diyftm();
            // Filters, language and flag are read once here; later changes to the engine's
            // configuration properties are not seen by this instance.
            yoxthq = tesseract.Configuration.WhiteListCharacters;
            yoxthr = tesseract.Configuration.BlackListCharacters;
            yoxths = tesseract.Language;
            yoxtht = tesseract.whygji;
            yoxthv = tesseract.Configuration.RenderSearchablePdf;
            yoxthx = (modelType == ModelType.Lite);
        }
        
        /// <summary>
        /// Throws ExtensionAdvancedScanException when yoxthy is true; otherwise does nothing.
        /// </summary>
        private void diyftm()
        {
            if (yoxthy)
            {
                throw new ExtensionAdvancedScanException("IronOcrInternals is not supported on ARM environment.");
            }
        }
        #endregion
        #region Methods
        
        /// <summary>Photo OCR method.</summary>
        /// <param name="input">The input to read.</param>
        /// <returns>The recognized text of the photo.</returns>
        internal OcrPhotoResult diyftn(OcrInputBase input)
        {
            yoxthu = phwtjm.Read;
            OcrPhotoResult result = new OcrPhotoResult();
            vjrtgm.phwtjl preProcessResult;
            diyftv(input, out preProcessResult);
            // No words found: returns an empty photo result that still reports one page-count
            // value (qobmmm = 1).
            if (preProcessResult.otsubl.Count == 0)
            {
                result = new OcrPhotoResult(string.Empty, new List<string>(), new List<Rectangle>(), new List<float>());
                result.qobmmj = input;
                result.qobmmk = yoxthv;
                result.qobmmm = 1;
            }
            else if (preProcessResult.otsubl.Max((o) => o.Line) == 1)
            {
                result = new OcrPhotoResult(
                    preProcessResult.otsubk
                    , preProcessResult.otsubl.Select((i) => i.Text).ToList()
                    , preProcessResult.otsubl.Select((i) => i.BoundingBox).ToList()
                    , preProcessResult.otsubl.Select((i) => i.Confidence).ToList())
                {
                    qobmmj = input,
                    qobmmk = yoxthv,
                    qobmmm = 1
                };
            }
            else
            {
                result = new OcrPhotoResult(
                     preProcessResult.otsubk
                     , preProcessResult.otsubl.Select((i) => i.Text).ToList()
                     , preProcessResult.otsubl.Select((i) => i.BoundingBox).ToList()
                     , preProcessResult.otsubl.Select((i) => i.Confidence).ToList()
                     , preProcessResult.otsubl.Select((i) => i.Line).ToList())
                {
                    qobmmj = input,
                    qobmmk = yoxthv,
                    qobmmm = preProcessResult.otsubl.Max((o) => o.Line)
                };
            }
            // yoxthw is attached only when searchable output was requested in the constructor.
            if (yoxthv) result.cldrwh = yoxthw;
            return result;
        }
        
        /// <summary>Legacy license plate OCR method.</summary>
        /// <param name="input">The input to read.</param>
        /// <returns>The recognized license plate.</returns>
        internal OcrLicensePlateResult diyfto(OcrInputBase input)
        {
            yoxthu = phwtjm.LicensePlate;
            diyftv(input, out var preProcessResult);

            // Confidence is the mean of all word confidences, or 1.0 when no words were read.
            return new OcrLicensePlateResult(preProcessResult.otsubk, preProcessResult.otsubl.Select((i) => i.BoundingBox).ToList(), diyftt(preProcessResult.otsubl));
        }
        
        /// <summary>Legacy passport OCR method.</summary>
        /// <param name="input">The input to read.</param>
        /// <returns>The recognized passport.</returns>
        internal OcrPassportResult diyftp(OcrInputBase input)
        {
            yoxthu = phwtjm.Passport;
            vjrtgm.phwtjl preProcessResult;
            diyftv(input, out preProcessResult);
            List<string> candidateLines;
            string lines;
            // Texts and confidences are passed as parallel lists in word order; diyfvb returns
            // candidate lines and also outputs the joined lines, and both feed diyfuv along with
            // the full text.
            candidateLines = diyfvb(preProcessResult.otsubl.Select((i) => i.Text).ToList(), preProcessResult.otsubl.Select((i) => i.Confidence).ToList(), out lines);
            PassportInfo passportInfo = diyfuv(candidateLines, lines, preProcessResult.otsubk);
            return new OcrPassportResult(preProcessResult.otsubk, diyftt(preProcessResult.otsubl), passportInfo);
        }

        /// <summary>Legacy text OCR with advanced scan method.</summary>
        /// <param name="input">The input to read.</param>
        internal OcrDocAdvancedResult diyftq(OcrInputBase input)
        {
            yoxthu = phwtjm.AdvancedRead;
            // One bitmap per page, in page order and cropped to each page's content area, so list
            // index matches the zero-based page index used in diyftr.
            var pages = diyftu(input);
            var languages = diyfut(yoxtht);
            List<vjrtgn> tableOutlines;
            // Outline cells arrive as a flat list of [x, y, width, height, page_no] records, or
            // null when detection returned nothing; tableOutlines is always set.
            var outlineRects = diyftr(pages, out tableOutlines);
            List<string> texts;
            int[] lineNumbers;
            float[] confidences;
            // The native call returns three parallel arrays: each word's text, line number and
            // confidence.
            OcrInternalsClient.Instance.PaddleReadTableNew(pages, outlineRects, languages, yoxthq, yoxthr, out texts, out lineNumbers, out confidences);

            //read only text
            var words = diyftw(texts, lineNumbers.ToList(), confidences.ToList());
            // A shallow copy is kept for diyfud, which draws the searchable output later, possibly
            // after this method returns.
            var wordsCopy = words.ToList();
            var preProcessResult = diyftz(words);
            var confidence = diyftt(preProcessResult.otsubl);
            //read table
            diyfua(tableOutlines, preProcessResult, out var tables, out var noOutlineRegions);
            // Highest table order, else highest region order, else 1; tables with orders 1 and 2
            // give 2.
            var maxOrder = tables.Count > 0 ? tables.Max((t) => t.Order) : (noOutlineRegions.Count > 0 ? noOutlineRegions.Max((r) => r.Order) : 1);
            var cellRects = new List<OcrInternalsClient.SpRect>();
            // Walks orders 1 through maxOrder so cell rectangles are grouped by order; an order
            // with no tables adds nothing.
            for (var order = 1; order < maxOrder + 1; order++)
            {
                var tablesInOrder = tables.Where((t) => t.Order == order).ToList();
                var cellLists = tablesInOrder.Select((t) => t.Cells).ToList();
                var cells = cellLists.SelectMany((c) => c).ToList();
                foreach (var cell in cells)
                {
                    // SpRect receives the order minus one, so the first order is stored as 0.
                    cellRects.Add(new OcrInternalsClient.SpRect(cell, order - 1));
                }
            }
            // The input is kept on the result only in searchable mode.
            var result = new OcrDocAdvancedResult(preProcessResult.otsubk, confidence, new Tables(tables), noOutlineRegions)
            {
                qobmmj = yoxthv ? input : null,
                qobmmk = yoxthv,
                qobmmm = maxOrder
            };
            // Searchable mode builds yoxthw now and frees the word copy straight away.
            if (yoxthv)
            {
                diyfud(pages, wordsCopy, cellRects);
                result.cldrwh = yoxthw;
                wordsCopy.Clear();
            }
            else
            {
                // Otherwise the same work is deferred into cldrwg; the callback captures pages,
                // wordsCopy and cellRects, and clears wordsCopy after the first run, so a later
                // run passes an empty word list.
                result.cldrwg = () =>
                {
                    diyfud(pages, wordsCopy, cellRects);
                    result.cldrwh = yoxthw;
                    wordsCopy.Clear();
                };
            }

            return result;
        }

        /// <summary>Method to find outline bound of table (can be with outline and without outline)</summary>
        /// <param name="images">List of source image</param>
        /// <param name="tableOutlines">Receives the table outlines found on each page</param>
        /// <returns>
        /// The result format is [x, y, width, height, page_no] repeated for each table outline cell bounding box,
        /// or null when no outline could be detected
        /// </returns>
        /// <example>
        /// <code>
        /// list = table_list_1 | table_list_2 | table_list_3 | ... | table_list_n
        /// table_list_1 = cell_list_1 | cell_list_2 | cell_list_3 | ... | cell_list_n
        /// cell_list_n = x | y | width | height | page_no
        /// </code>
        /// </example>
        internal List<int> diyftr(List<AnyBitmap> images, out List<vjrtgn> tableOutlines)
        {
            //cell_list_n = x | y | width | height | page_no
            var cellList = new List<int>();
            // Set before the null check so the out parameter is assigned on every path.
            tableOutlines = new List<vjrtgn>();
            // boundingRects is read in groups of five: x, y, width, height and a zero-based page
            // number, with pages expected in ascending order.
            OcrInternalsClient.Instance.GetTableOutlineBoundingRect(images, out int[] boundingRects);
            if (boundingRects != null)
            {
                var pageRects = new List<List<Rectangle>>();
                var currentRects = new List<Rectangle>();
                var currentPage = 0;
                for (var index = 0; index < boundingRects.Length; index += 5)
                {
                    var rect = new Rectangle(boundingRects[index], boundingRects[index + 1], boundingRects[index + 2], boundingRects[index + 3], MeasurementUnits.Pixels);
                    // Records stay in the current group while the page number matches; groups
                    // start at page 0.
                    if (currentPage == boundingRects[index + 4])
                    {
                        currentRects.Add(rect);
                    }
                    else
                    {
                        // On a page change the current group is flushed, and an empty list is
                        // added for each skipped page; pages 0,0,2 give [[r0,r1],[],[r2]].
                        pageRects.Add(new List<Rectangle>(currentRects));
                        while (++currentPage < boundingRects[index + 4]) pageRects.Add(new List<Rectangle>());
                        currentPage = boundingRects[index + 4];
                        currentRects.Clear();
                        currentRects.Add(rect);
                    }
                }
                // The last group is flushed only if any record was read; an empty array returns an
                // empty list, not null.
                if (boundingRects.Length > 0)
                {
                    pageRects.Add(new List<Rectangle>(currentRects));
                    currentRects.Clear();
                }
                // pageRects is indexed by position; pages without rectangles get an empty entry, so
                // pageIndex + 1 matches the real page.
                for (var pageIndex = 0; pageIndex < pageRects.Count; pageIndex++)
                {
                    // Pages with no outline cells produce no table outlines and no records.
                    if (pageRects[pageIndex].Count == 0) continue;
                    var tableRects = new List<Rectangle>();
                    // diyfue groups the page's cell rectangles into tables, and each table becomes
                    // one outline holding its cells and a one-based page number.
                    var tablesOnPage = diyfue(pageRects[pageIndex]);
                    foreach (var table in tablesOnPage)
                    {
                        var cells = new List<Rectangle>();
                        foreach (var cell in table)
                        {
                            cells.Add(cell);
                        }
                        // tableRects is filled a few lines later; each outline shares that list.
                        tableOutlines.Add(new vjrtgn(cells, diyfug(table), tableRects, pageIndex + 1));
                    }
                    // diyfuh derives the rectangles sent to the reader from the page's tables and
                    // image size; images[pageIndex] relies on the bitmaps being in page order.
                    tableRects.AddRange(diyfuh(tablesOnPage, images[pageIndex].Width, images[pageIndex].Height));
                    foreach (var rect in tableRects)
                    {
                        // Writes five integers per rectangle in the same [x, y, width, height,
                        // page_no] layout, with page_no one-based.
                        cellList.Add(rect.Left);
                        cellList.Add(rect.Top);
                        cellList.Add(rect.Width);
                        cellList.Add(rect.Height);
                        cellList.Add(pageIndex + 1); //page_no
                    }
                }
                return cellList;
            }
            else
            {
                // Null here means the native call gave no array at all, as distinct from an empty
                // result.
                return null;
            }
        }

        /// <summary>Handwriting OCR method.</summary>
        /// <param name="input">The input to read.</param>
        /// <returns>The recognized handwriting.</returns>
        internal OcrHandwritingResult diyfts(OcrInputBase input)
        {
            yoxthu = phwtjm.Handwriting;
            diyftv(input, out var preOcrResult);

            // No words: returns the prexnn result instead of building one from empty lists.
            if (preOcrResult.otsubl == null || preOcrResult.otsubl.Count == 0)
            {
                return OcrHandwritingResult.prexnn();
            }
            else if (preOcrResult.otsubl.DefaultIfEmpty().Max((o) => o.Line) <= 1)
            {
                // A single line (highest Line at most 1) omits the line list, as in the photo
                // read.
                return new OcrHandwritingResult(preOcrResult.otsubk,
                    preOcrResult.otsubl.Select((i) => i.Text).ToList(),
                    preOcrResult.otsubl.Select((i) => i.BoundingBox).ToList(),
                    preOcrResult.otsubl.Select((i) => i.Confidence).ToList());
            }
            else
            {
                // Several lines: the per-word line numbers are passed as well.
                return new OcrHandwritingResult(preOcrResult.otsubk,
                    preOcrResult.otsubl.Select((i) => i.Text).ToList(),
                    preOcrResult.otsubl.Select((i) => i.BoundingBox).ToList(),
                    preOcrResult.otsubl.Select((i) => i.Confidence).ToList(),
                    preOcrResult.otsubl.Select((i) => i.Line).ToList());
            }
        }
        
        /// <summary>
        /// Averages word confidences, returning 1.0 when there are none; confidences 0.8 and 0.6
        /// give 0.7.
        /// </summary>
        private static double diyftt(IEnumerable<vjrtgm.phwtjk> words)
        {
            if (words.Any()) return words.Average<vjrtgm.phwtjk>((x) => x.Confidence);
            else return 1.0;
        }
        
        private List<AnyBitmap> diyftu(OcrInputBase input)
        {
            var pages = input.GetPages();
            var bitmaps = new List<AnyBitmap>();
            foreach (OcrInputPage page in pages)
            {
                // Each page is taken as an image so it can be cropped before conversion.
                var image = page.fpldmf();
                 //Just ensurity the previous ocr has taken the crop area well.
                 if (page.ContentArea != null)
                     image.Mutate((x) =>
                    {
                        // Mutate crops the image in place to the page's content rectangle, so
                        // later coordinates are relative to that area.
                        x.Crop(page.ContentArea.Rectangle);
                    });
                // Bitmaps are added in the order the pages are enumerated.
                bitmaps.Add((AnyBitmap)image);
            }
            return bitmaps;
        }
        #endregion
    }
}
