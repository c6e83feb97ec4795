/*
 * Holds the output of an OCR read as a tree of pages, blocks, paragraphs, lines, words and
 * characters, with per-page barcodes and tables, and exports it as plain text, searchable PDF
 * bytes, hOCR, HTML or JSON. The reader builds the tree by calling the AddHierarchy overloads in
 * document order. Each call attaches the new element under the most recently added parents and
 * numbers it from a per-type counter. The aggregate properties flatten the tree again on every
 * access, and text reads pass through License.ProcessText. HTML export renders the stored
 * searchable PDF page by page to SVG with HtmlAgilityPack, and JSON loading relies on HierarchyFix
 * to restore the page and parent links afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using EvtaLiaware.Drawing;
using Iron.Ocr.Extensions;
using EvtaLiaware;
using Newtonsoft.Json;
using EvtaLiaware.Exceptions;
using IronOcr.OcrResults;
using IronOcr.Exceptions;
using SixLabors.ImageSharp.Processing;
using Rectangle = EvtaLiaware.Drawing.Rectangle;
using RectangleF = System.Drawing.RectangleF;
using PointF = System.Drawing.PointF;

namespace IronOcr
{
    /*---------------------------------------Output Types-------------------------------------------- */
    /// <summary>
    /// Represents the final output of reading all Pages with IronTesseract OCR in <see cref="IronTesseract" />.
    /// <para>IronOcr returns the select OCR results format through the methods of the class OcrResult.</para>
    /// <para>
    ///     Methods include .Text, .Pages[1].Text, .SaveAsSearchablePdf(), Confidence, .Pages.Count.
    /// </para>
    /// </summary>
    public partial class OcrResult : EvtaLiaware.LorvaVanResult
    {
        /// <summary>
        /// Writes the HTML built from the stored searchable PDF to path, replacing any existing
        /// file. When no PDF bytes are stored, it fails inside SaveAsSearchablePdfBytes with
        /// IronOcrProductException before any file is touched. pdfPageMargin and fullContentWidth
        /// only shape the generated style block and the SVG sizing.
        /// </summary>
        public void SaveAsHtmlDocument(string path, string title, int pdfPageMargin = 10, bool fullContentWidth = false)
        {

            // The using block disposes the PDF stream only after BuildHtml has returned the
            // finished string, so all page conversion happens while the stream is open.
            using (var iStreamResult = ToStream(SaveAsSearchablePdfBytes()))
            {
                File.WriteAllText(path, BuildHtml(iStreamResult, title, pdfPageMargin, fullContentWidth));
            }
        }


        /// <summary>
        /// Same pipeline as SaveAsHtmlDocument, but it returns the markup instead of writing it,
        /// and none of the parameters has a default here.
        /// </summary>
        public string SaveAsHtmlString(string title, int pdfPageMargin, bool fullContentWidth)
        {
            using (var iStreamResult = ToStream(SaveAsSearchablePdfBytes()))
            {
                return BuildHtml(iStreamResult, title, pdfPageMargin, fullContentWidth);
            }
        }

        /// <summary>
        /// MemoryStream over a byte array wraps that same array rather than copying it; the
        /// position is set to the start so the PDF reader begins at the first byte.
        /// </summary>
        private static Stream ToStream(byte[] bytes)
        {
            Stream iStreamResult = new MemoryStream(bytes);
            iStreamResult.Position = 0;
            return iStreamResult;
        }

        private string BuildHtml(Stream pdfStream, string title, int pdfPageMargin, bool fullContentWidth)
        {
            // Renders every page by passing indices 0 through the page count minus one; a
            // three-page result passes 0, 1 and 2.
            return BuildHtmlDocument(pdfStream, title, System.Linq.Enumerable.Range(0, Pages.Length), pdfPageMargin, fullContentWidth);
        }

        /// <summary>
        /// Produces one div with id content that holds the header (hidden title plus style)
        /// followed by the printed pages. The output is a fragment: no html, head or body element
        /// is added around it.
        /// </summary>
        private static string BuildHtmlDocument(Stream pdfStream, string title, IEnumerable<int> pageIndices, int pdfPageMargin, bool fullContentWidth)
        {
            HtmlAgilityPack.HtmlDocument document = new HtmlAgilityPack.HtmlDocument();
            HtmlAgilityPack.HtmlNode content = HtmlAgilityPack.HtmlNode.CreateNode("<div class='section' id='content' />");

            int maxWidth;
            // This call must run before CreateHeader, because the screen style needs the widest
            // SVG width, and only this pass finds it through the out parameter.
            var printedPages = CreatePrintedPages(pdfStream, title, pageIndices, fullContentWidth, out maxWidth);
            var header = CreateHeader(title, pdfPageMargin, fullContentWidth, maxWidth);

            // The header is appended first so that the style element and the hidden heading come
            // before the page sections in the output.
            content.AppendChild(header);
            content.AppendChild(printedPages);


            document.DocumentNode.AppendChild(content);

            return document.DocumentNode.OuterHtml;
        }

        /// <summary>
        /// Combines a visually hidden h1 holding the title with the style element. maxWidth must
        /// already hold the widest page width when this is called.
        /// </summary>
        private static HtmlAgilityPack.HtmlNode CreateHeader(string title, int pdfPageMargin, bool fullContentWidth, int maxWidth)
        {
            HtmlAgilityPack.HtmlNode header = HtmlAgilityPack.HtmlNode.CreateNode(@"<header role='banner'>");
            header.AppendChild(HtmlAgilityPack.HtmlNode.CreateNode($"<h1 class='visuallyhidden'>{title}</h1>"));
            header.AppendChild(CreateStyle(pdfPageMargin, fullContentWidth, maxWidth));
            return header;
        }

        /// <summary>
        /// Opens the PDF, converts each requested page to SVG, and wraps each one in its own
        /// section div under div#printedpage. Through maxWidth it reports the largest integer width
        /// attribute seen, or 0 when none parses. The PDF document is disposed when the using block
        /// ends, after all SVG strings have been produced.
        /// </summary>
        private static HtmlAgilityPack.HtmlNode CreatePrintedPages(Stream pdfStream, string title, IEnumerable<int> pageIndices, bool fullContentWidth, out int maxWidth)
        {
            using (var pdfdocument = PdfToSvg.PdfDocument.Open(pdfStream, false))
            {
                // An out parameter must be assigned before return. Starting at 0 means that a
                // result whose SVGs carry no numeric width reports 0.
                maxWidth = 0;
                HtmlAgilityPack.HtmlNode printedPage = HtmlAgilityPack.HtmlNode.CreateNode("<div id='printedpage'>");
                printedPage.AppendChild(HtmlAgilityPack.HtmlNode.CreateNode($"<span class='visuallyhidden'>{title}</span>"));
                foreach (int pageIndex in pageIndices)
                {
                    // The label shows the index exactly as passed in, which is zero-based, so the
                    // first page reads Print View Page 0.
                    HtmlAgilityPack.HtmlNode section = HtmlAgilityPack.HtmlNode.CreateNode($"  <div class='section'>\n <p> Print View Page {pageIndex}</p>");
                    // Each SVG is parsed as XML, stripped of comments and serialized again before
                    // use. SVG text that is not well-formed XML makes XDocument.Parse throw at
                    // this point.
                    string svg = RemoveComments(pdfdocument.Pages[pageIndex].ToSvgString()).ToString();
                    // Width is measured before the size attributes can be stripped, so maxWidth
                    // reflects the original page sizes in both modes. Example: pages 612 and 842
                    // wide give maxWidth 842.
                    maxWidth = Math.Max(GetSvgWidth(svg), maxWidth);
                    if (fullContentWidth)
                    {
                        svg = RemoveSizeAttributes(svg);
                    }

                    section.InnerHtml = svg;
                    printedPage.AppendChild(section);

                }

                return printedPage;
            }
        }

        /// <summary>
        /// Builds one style element with a print rule and, unless fullContentWidth is set, a screen
        /// rule. Both rules give .section a fixed 1250px height with hidden overflow and a page
        /// break after each section. The print rule takes its width from pdfPageMargin and rotates
        /// and scales the sections. The screen rule takes its width from maxWidth and zooms to 65%.
        /// Example: pdfPageMargin 10, maxWidth 842 and fullContentWidth false yield width:10px for
        /// print and width:842px for screen.
        /// </summary>
        private static HtmlAgilityPack.HtmlNode CreateStyle(int pdfPageMargin, bool fullContentWidth, int maxWidth)
        {
            return HtmlAgilityPack.HtmlNode.CreateNode("  <style>\n    @media print {\n   .section {position: relative; width:" + pdfPageMargin + "px; height:1250px;overflow:hidden;page-break-after:always;page-break-inside:avoid;display:block;-webkit-transform: rotate(-90deg) scale(.64); -moz-transform:rotate(-90deg) scale(.64); margin-bottom: 150px;\n }}" + (!fullContentWidth ? ("@media screen {.section {position:relative;width:" + maxWidth + "px;height:1250px;overflow:hidden;page-break-after:always;page-break-inside:avoid;display:block;zoom: 65%;margin-bottom: 150px;}}") : "") + "</style>");
        }

        /// <summary>
        /// Returns the parsed document rather than a string. The caller turns it back into text
        /// with XDocument.ToString, which indents the markup and leaves out any XML declaration.
        /// </summary>
        private static XDocument RemoveComments(string svg)
        {
            var document = XDocument.Parse(svg);
            var comments = document.DescendantNodes().OfType<XComment>();
            // ToList takes a snapshot of the comments first, so nodes are not removed while the
            // lazy DescendantNodes query is still walking the tree.
            foreach (XComment comment in comments.ToList())
            {
                comment.Remove();
            }
            return document;
        }

        /// <summary>
        /// Removes height, width and viewBox from the root element only; nested elements keep
        /// theirs. The null-conditional calls let a root that lacks any of these attributes pass
        /// unchanged.
        /// </summary>
        private static string RemoveSizeAttributes(string svg)
        {
            var document = XDocument.Parse(svg);
            var root = document.Root;
            if (root != null)
            {
                var height = root.Attribute("height");
                height?.Remove();
                var width = root.Attribute("width");
                width?.Remove();
                var viewBox = root.Attribute("viewBox");
                viewBox?.Remove();
            }

            return document.ToString();
        }

        /// <summary>
        /// Reads the root's width attribute as a whole integer. Example: width="612" gives 612,
        /// while "612.5", "612pt" or a missing attribute all give 0, which never raises the running
        /// maximum above a real width.
        /// </summary>
        private static int GetSvgWidth(string svg)
        {
            var document = XDocument.Parse(svg);
            var root = document.Root;
            if (root != null)
            {
                var widthAttribute = root.Attribute("width");

                string width = widthAttribute?.Value;

                if (width != null)
                {
                    if (int.TryParse(width, out int newInt))
                    {
                        return newInt;
                    }
                }
            }

            return 0;
        }

        private SixLabors.ImageSharp.RectangleF cropRegion = SixLabors.ImageSharp.RectangleF.Empty;

        internal double imageDpi = 96;

        /// <summary>
        /// The page list is the root of the element tree and the only result-level collection
        /// written to JSON; Pages and all the flattened arrays are derived from it.
        /// </summary>
        [JsonProperty]
        internal List<Page> pages = new List<Page>();

        /// <summary>
        /// Holds the searchable PDF bytes that the SaveAsSearchablePdf methods hand out. They
        /// return this same array, so a caller who changes the returned bytes changes what later
        /// exports see. Null or empty means no PDF is available.
        /// </summary>
        internal byte[] test;

        /// <summary>
        /// Holds the hOCR markup that SaveAsHocrString returns. Null, empty or whitespace makes
        /// that export throw.
        /// </summary>
        internal string hasil;

        /// <summary>
        /// JSON settings shared by ToJson and FromJson, assigned once in the static constructor
        /// before any instance exists.
        /// </summary>
        private static JsonSerializerSettings settings;

        internal OcrResult()
        { }

        public bool Cancelled { get; internal set; }

        [JsonProperty]
        public string TesseractVersion { get; internal set; }



        /// <summary>
        /// Gets recognized text. This results includes two line breaks and two blank lines for each new Page.
        /// </summary>
        [JsonProperty]
        public string Text
        {
            get
            {
                // Every read rebuilds the joined text from the pages and passes it through
                // License.ProcessText, so nothing is cached between reads.
                return License.ProcessText(RawText);
            }
            set
            {
                RawText = value;
            }
        }

        [JsonIgnore]
        internal string RawText
        {
            get
            {
                // Joins the trimmed page texts with four line terminators between pages and none
                // before the first. Example: pages "Hello " and "\nWorld" give Hello, then four
                // Environment.NewLine sequences, then World. Each page is read through its own
                // Text property, so each page's text also goes through License.ProcessText before
                // it is trimmed.
                var value = new StringBuilder();
                foreach (var page in pages)
                {
                    // The test is on the builder length, not on the loop position. A leading page
                    // whose trimmed text is empty therefore adds no separator, so blank pages at
                    // the start leave no trace in the output.
                    if (value.Length > 0)
                    {
                        value.AppendLine();
                        value.AppendLine();
                        value.AppendLine();
                        value.AppendLine();
                    }
                    value.Append(page.Text.Trim());
                }
                return value.ToString();
            }
            set
            {
            }
        }


        /// <summary>
        /// A score of text recognition accuracy between 0 and 100.
        /// 
        /// <para> This is weighted average of all words of the document, the higher the confidence, the more likely
        /// this has been result has been successfully read.</para>
        /// </summary>
        /// <example>
        /// Getting Confidence results.
        /// <code title="Example2.cs">
        ///             var Ocr = new IronTesseract();
        ///             using (var Input = new OcrInput("Image.tiff"))
        ///             {
        ///                 var Result = Ocr.Read(Input);
        ///                   Console.WriteLine("Page 1, Text: " + Result.Pages[0].Text);
        ///                 Console.WriteLine("Page 1, Confidence: " + Result.Pages[0].Confidence);
        ///                   Console.WriteLine("Page 2, Text: " + Result.Pages[1].Text);
        ///                 Console.WriteLine("Page 2, Confidence: " + Result.Pages[1].Confidence);
        ///                   Console.WriteLine("Overall Text: " + Result.Text);
        ///                 Console.WriteLine("Overall Confidence: " + Result.Confidence);
        ///             }
        /// </code>
        /// </example>
        [JsonIgnore]
        public double Confidence
        {
            get
            {
                // Enumerable.Average throws InvalidOperationException on an empty sequence, so a
                // result with no pages returns 0 instead.
                if (pages.Count == 0)
                {
                    return 0;
                }
                // Gives each page equal weight. Each page averages its own words and scores 0 when
                // it has none. Example: one page with words at 80 and 90 and one page without
                // words give (85 + 0) / 2 = 42.5.
                return Pages.Average(page => page.Confidence);
            }
        }

        /// <summary>
        /// Returns a List of OcrResult.Page objects that contain confidence scoring, location coordinates and full text from a source image.
        /// Results may contain one or more Pages, e.g. TIFF or bitmap collections.
        /// </summary>
        [JsonIgnore]
        public OcrResultPagesCollection Pages => new OcrResultPagesCollection(pages);

        /// <summary>
        /// Exports the recognized text to a .txt file at a given path.
        /// </summary>
        public void SaveAsTextFile(string Path)
        {
            Exports.CustomLogger(System.Reflection.MethodBase.GetCurrentMethod());
            // Writes the processed Text as UTF-8 and replaces any existing file at Path.
            File.WriteAllText(Path, Text, Encoding.UTF8);
        }

        /// <summary>
        /// Returns the searchable PDF of the recognized result as a byte array.
        /// </summary>
        public byte[] SaveAsSearchablePdfBytes()
        {
            Exports.CustomLogger(System.Reflection.MethodBase.GetCurrentMethod());

            // Null and empty arrays both count as having no PDF. The exception is logged before it
            // is thrown, so it reaches the log even when the caller catches it.
            if (test == null || test.Length < 1)
            {
                var ex = new IronOcrProductException($"There were no pages to export.");
                Logger.Log(ex, ConsoleColor.Blue);
                throw ex;
            }
            // Returns the stored array itself, not a copy.
            return test;

        }

        /// <summary>
        /// Returns the searchable PDF of the recognized result as a stream.
        /// </summary>
        public System.IO.Stream SaveAsSearchablePdfStream()
        {
            Exports.CustomLogger(System.Reflection.MethodBase.GetCurrentMethod());

            if (test == null || test.Length < 1)
            {
                var ex = new IronOcrProductException($"There were no pages to export.");
                Logger.Log(ex, ConsoleColor.Blue);
                throw ex;
            }
            // The guard above repeats the one inside SaveAsSearchablePdfBytes, so a missing PDF
            // fails before any stream exists. The MemoryStream wraps the stored array and cannot
            // grow, so writes through it change that array. The caller owns the stream and
            // disposes it.
            return new MemoryStream(SaveAsSearchablePdfBytes());
        }

        /// <summary>
        /// Always returns the PDF bytes, and also writes them when Path is non-null, overwriting
        /// any existing file. An empty Path still reaches File.WriteAllBytes and is rejected there
        /// with ArgumentException.
        /// </summary>
        public byte[] SaveAsSearchablePdf(string Path = null)
        {
            Exports.CustomLogger(System.Reflection.MethodBase.GetCurrentMethod());
            var pdfBytes = SaveAsSearchablePdfBytes();

            if (Path != null)
            {
                File.WriteAllBytes(Path, pdfBytes);
            }
            return pdfBytes;
        }

        /// <summary>
        /// Exports the text result organized into an HTML string in .hocr format.
        /// </summary>
        public string SaveAsHocrString()
        {
            Exports.CustomLogger(System.Reflection.MethodBase.GetCurrentMethod());
            Logger.Log("Formatting contents as .hocr string", ConsoleColor.Green);
            // Analyze runs first and throws LicensingException when the license context is free or
            // validation fails, so no hOCR is returned unless this check passes.
            Analyze();
            // Null, empty and whitespace-only hOCR text are all treated as having nothing to
            // export.
            if (hasil == null || String.IsNullOrWhiteSpace(hasil))
            {
                var ex = new IronOcrProductException($"There were no pages to export.");
                Logger.Log(ex, ConsoleColor.Blue);
                throw ex;
            }
            Logger.Log("Done Fromatting contents as .hocr string", ConsoleColor.Green);
            return hasil;
        }

        /// <summary>
        /// Exports the text result organized into a .hocr format file.
        /// </summary>
        public void SaveAsHocrFile(string Path)
        {
            Exports.CustomLogger(System.Reflection.MethodBase.GetCurrentMethod());
            // Any licensing or empty-content failure from SaveAsHocrString happens before the file
            // is created, so a failed export leaves no file behind.
            File.WriteAllText(Path, SaveAsHocrString());
        }



        /*---------------------------------------Output Hierarchy Properties using arrays-------------------------------------------- */

        /// <summary>The set of all <see cref="OcrResult.Barcode">barcodes</see> found in all <see cref="Pages">pages</see>.</summary>
        [JsonIgnore]
        public Barcode[] Barcodes
        {
            get
            {
                var l = new List<Barcode>();
                // Pages with null Barcodes contribute nothing instead of making AddRange throw
                // ArgumentNullException. This covers pages read from JSON in which null values
                // were omitted.
                pages.ForEach(p => l.AddRange(p.Barcodes ?? Array.Empty<Barcode>()));
                return l.ToArray();
            }
        }

        /// <summary>The set of all <see cref="OcrResult.Block">blocks</see> found in all <see cref="Pages">pages</see>.</summary>
        [JsonIgnore]
        public Block[] Blocks
        {
            get
            {
                var l = new List<Block>();
                // No null guard is used here because the Page constructor always creates its
                // blocks list, unlike Barcodes and Tables, which may be null.
                pages.ForEach(p => l.AddRange(p.blocks));
                return l.ToArray();
            }
        }

        /// <summary>The set of all <see cref="OcrResult.Table">tables</see> found in all <see cref="Pages">pages</see>.</summary>
        [JsonIgnore]
        public Table[] Tables
        {
            get
            {
                var l = new List<Table>();
                // Tables are marked JsonIgnore, so after FromJson every page's Tables is null and
                // this property returns an empty array.
                pages.ForEach(p => l.AddRange(p.Tables ?? Array.Empty<Table>()));
                return l.ToArray();
            }
        }

        /// <summary>The set of all <see cref="OcrResult.Paragraph">paragraphs</see> found in this <see cref="OcrResult">result</see>.</summary>
        [JsonIgnore]
        public Paragraph[] Paragraphs
        {
            get
            {
                var l = new List<Paragraph>();
                // Built on the Blocks array, so one call flattens pages into blocks and then
                // blocks into paragraphs. Lines, Words and Characters stack further levels on top,
                // and each of them rebuilds the whole chain of arrays on every access. Order
                // follows the tree, so all of page 1's elements come before page 2's.
                Array.ForEach(Blocks, b => l.AddRange(b.paragraphs));
                return l.ToArray();
            }
        }

        /// <summary>The set of all <see cref="OcrResult.Line">lines</see> found in this <see cref="OcrResult">result</see>.</summary>
        [JsonIgnore]
        public Line[] Lines
        {
            get
            {
                var l = new List<Line>();
                Array.ForEach(Paragraphs, b => l.AddRange(b.lines));
                return l.ToArray();
            }
        }

        /// <summary>The set of all <see cref="OcrResult.Word">words</see> found in this <see cref="OcrResult">result</see>.</summary>
        [JsonIgnore]
        public Word[] Words
        {
            get
            {
                var l = new List<Word>();
                Array.ForEach(Lines, b => l.AddRange(b.words));
                return l.ToArray();
            }
        }

        /// <summary>The set of all <see cref="OcrResult.Character">characters</see> found in this <see cref="OcrResult">result</see>.</summary>
        [JsonIgnore]
        public Character[] Characters
        {
            get
            {
                var l = new List<Character>();
                Array.ForEach(Words, b => l.AddRange(b.characters));
                return l.ToArray();
            }
        }

        /// <summary>
        /// Holds the next number for each element type, starting at 1. The counters belong to this
        /// result and never reset between pages, so numbering runs across the whole result.
        /// Example: if page 1 gets blocks 1 to 3, the first block of page 2 is number 4.
        /// </summary>
        private Dictionary<Type, int> counter = new Dictionary<Type, int>()
        {
            { typeof(Page), 1 },
            { typeof(Block), 1 },
            { typeof(Paragraph), 1 },
            { typeof(Line), 1 },
            { typeof(Word), 1 },
            { typeof(Character), 1 },
        };

        /// <summary>
        /// The AddHierarchy overloads must be called in document order: a page before its blocks, a
        /// block before its paragraphs, and so on down to characters. Each call numbers the
        /// element, links it to the newest page and ancestors, and appends it to the newest parent.
        /// Calling one before its parent exists makes Last() throw InvalidOperationException on an
        /// empty list.
        /// </summary>
        internal void AddHierarchy(Page page)
        {
            // The post-increment gives the page the current counter value, so the first page is 1,
            // which matches the number - 1 lookup in ToBitmap and ContentAreaToBitmap.
            page.number = counter[typeof(Page)]++;
            pages.Add(page);
        }
        internal void AddHierarchy(Block block)
        {
            block.number = counter[typeof(Block)]++;
            // Replaces any page passed to the Block constructor with the most recently added page.
            block.page = pages.Last();
            pages.Last().blocks.Add(block);
        }
        internal void AddHierarchy(Paragraph paragraph)
        {
            paragraph.number = counter[typeof(Paragraph)]++;
            paragraph.page = pages.Last();
            paragraph.Block = pages.Last().blocks.Last();
            pages.Last().blocks.Last().paragraphs.Add(paragraph);
        }
        internal void AddHierarchy(Line line)
        {
            line.number = counter[typeof(Line)]++;
            line.page = pages.Last();
            line.Block = pages.Last().blocks.Last();
            line.Paragraph = pages.Last().blocks.Last().paragraphs.Last();
            pages.Last().blocks.Last().paragraphs.Last().lines.Add(line);
        }
        internal void AddHierarchy(Word word)
        {
            word.number = counter[typeof(Word)]++;
            word.page = pages.Last();
            word.Block = pages.Last().blocks.Last();
            word.Paragraph = pages.Last().blocks.Last().paragraphs.Last();
            word.Line = pages.Last().blocks.Last().paragraphs.Last().lines.Last();
            pages.Last().blocks.Last().paragraphs.Last().lines.Last().words.Add(word);
        }
        internal void AddHierarchy(Character character)
        {
            character.number = counter[typeof(Character)]++;
            character.page = pages.Last();
            character.Block = pages.Last().blocks.Last();
            character.Paragraph = pages.Last().blocks.Last().paragraphs.Last();
            character.Line = pages.Last().blocks.Last().paragraphs.Last().lines.Last();
            character.Word = pages.Last().blocks.Last().paragraphs.Last().lines.Last().words.Last();
            // Each level is found again by walking Last() down from the page list. Last() on a
            // List reads the final item directly, so the cost depends on depth, not on how many
            // elements exist.
            pages.Last().blocks.Last().paragraphs.Last().lines.Last().words.Last().characters.Add(character);
        }

        /// <summary>
        /// Licensing gate called by SaveAsHocrString. A free license context throws at once. A
        /// LicensingException from the validator is replaced by a new one carrying a trial-expired
        /// message, so the validator's own message and stack trace are not passed on.
        /// </summary>
        private static void Analyze()
        {
            if (LicenseContext.IsFree)
            {
                throw new LicensingException(
                                            $"{typeof(IronTesseract).Assembly.GetName()}: You have a limited or expired license." +
                                            " Get your unlimited license now, for you or your client's use, at https://licensing.example/ocr/." +
                                            " Literally, from a one-time payment for a single development resource to hosted api servers," +
                                            " It gives you the right to do whatever you want with your license.");
            }
            try
            {
                LicenseValidator.Validate(new OcrProductInfo(), License.LicenseKey);
            }
            catch (LicensingException)
            {
                throw new LicensingException("Your trial license has expired, please purchase a permanent license " +
                                             "at https://licensing.example/ocr/");
            }
        }

        /// <summary>
        /// Gets the text of the <see cref="Page">page</see> at the given index. Zero indexed.
        /// </summary>
        /// <param name="PageIndex">The target page index</param>
        public string ExtractTextFromPage(int PageIndex)
        {
            // Zero-based like the list. An index outside 0 to PageCount - 1 throws
            // ArgumentOutOfRangeException from the list indexer, whereas ExtractTextFromPages
            // skips such indices.
            return pages[PageIndex].Text;
        }

        /// <summary>
        /// Gets a the text of the <see cref="Page">pages</see> at the given indices. Zero indexed.
        /// </summary>
        /// <param name="PageIndices">The target page indices</param>
        public string ExtractTextFromPages(IEnumerable<int> PageIndices)
        {
            // A null argument selects every page, in order.
            var indices = PageIndices ?? Enumerable.Range(0, pages.Count);
            // Out-of-range indices are dropped, duplicates and order are kept, and the texts are
            // joined with Environment.NewLine. DefaultIfEmpty supplies one empty string so that
            // Aggregate does not throw when nothing remains. Example: with two pages, indices {1,
            // 5, 0, 1} give text1, text0 and text1 on three lines, and {7} gives an empty string.
            return indices.Where(index => index >= 0 && index < pages.Count).Select(index => pages[index].Text).DefaultIfEmpty(string.Empty).Aggregate((x, y) => x + Environment.NewLine + y);
        }

        /// <summary>
        /// The number of all pages
        /// </summary>
        public int PageCount => pages.Count;

        /// <summary>
        /// Converts OCR results that has serializable attributes to json.
        /// these attributes include OCR text, OCR confidence levels, language, Transfomrations, bounding boxes of pages, Page objects, barcode objects.
        /// </summary>
        public string ToJson()
        {
            // Serializes with indentation and the shared settings, so members left at their
            // default values (zero, false, null) do not appear in the JSON.
            return JsonConvert.SerializeObject(this, Formatting.Indented, settings);
        }

        /// <summary>
        /// Loads OCR results that are serialized in json.
        /// this json must have OCR text, OCR confidence levels, language, Transfomrations, bounding boxes of pages, Page objects, barcode objects.
        /// </summary>
        public static OcrResult FromJson(string json)
        {
            if (json is null)
            {
                throw new ArgumentNullException(nameof(json));
            }

            // The internal page field has no JsonProperty attribute, so it is not part of the
            // JSON, and HierarchyFix must restore it before the result is returned. The JSON
            // literal null yields a null result, which HierarchyFix accepts and which is returned
            // as null.
            OcrResult ir = JsonConvert.DeserializeObject<OcrResult>(json, settings);

            HierarchyFix(ir);

            return ir;
        }

        /// <summary>
        /// Saves the current IronOcr.OcrResult object data to a JSON (.json) file. 
        /// </summary>
        /// <param name="Path"></param>
        public void SaveJsonAs(string Path)
        {
            // Overwrites any existing file at Path with the indented JSON from ToJson.
            File.WriteAllText(Path, ToJson());
        }

        /// <summary>
        /// Reads a .json file generated by `ToJson()` or `SaveJsonAs()` back into IronOcr.OcrResult object.
        /// </summary>
        /// <param name="Path"></param>
        public OcrResult FromJsonFile(string Path)
        {
            // Ignores this instance and returns a new result. A missing file raises IOException
            // with the path in its message rather than FileNotFoundException.
            if (File.Exists(Path))
            {
                return FromJson(File.ReadAllText(Path));
            }
            else
            {
                throw new IOException(@"The file '" + Path + @"' does not exist.");
            }
        }

        /// <summary>
        /// Restores the links from every element to its page and parents after deserialization.
        /// </summary>
        private static void HierarchyFix(OcrResult result)
        {
            // Walks each page top down and sets the page link on every barcode and element, plus
            // the Block, Paragraph, Line and Word links for the levels below. This mirrors what
            // the AddHierarchy overloads set during reading. Element numbers are neither in the
            // JSON nor set here, so they read 0 after FromJson.
            if (result == null) return;

            foreach (var page in result.pages)
            {
                // Barcodes may be null after loading because null values are omitted when writing;
                // Tables are never in the JSON and stay null.
                if (page.Barcodes != null)
                {
                    foreach (OcrResult.Barcode barcode in page.Barcodes)
                    {
                        barcode.page = page;

                    }
                }

                foreach (Block block in page.blocks)
                {
                    block.page = page;
                    foreach (Paragraph paragraph in block.paragraphs)
                    {
                        paragraph.page = page;
                        paragraph.Block = block;
                        foreach (Line line in paragraph.lines)
                        {
                            line.page = page;
                            line.Block = block;
                            line.Paragraph = paragraph;
                            foreach (Word word in line.words)
                            {
                                word.page = page;
                                word.Block = block;
                                word.Paragraph = paragraph;
                                word.Line = line;
                                foreach (Character character in word.characters)
                                {
                                    character.page = page;
                                    character.Block = block;
                                    character.Paragraph = paragraph;
                                    character.Line = line;
                                    character.Word = word;
                                }
                            }
                        }
                    }
                }
            }
        }

        static OcrResult()
        {
            // DefaultValueHandling.Ignore skips members equal to their type's default when
            // writing, and leaves such members at their default when reading. A false flag or a
            // null Barcodes array therefore never appears in the JSON.
            settings = new JsonSerializerSettings
            {
                DefaultValueHandling = DefaultValueHandling.Ignore,
            };
        }


        [Obsolete("TesseractEngineMode is now deprecated. Since IronOCR upgraded to Tesseract 5.1, it no longer offers options to use legacy engines.")]
        [JsonProperty]
        public TesseractEngineMode EngineModeUsed { get; internal set; }

        /*------------------------Output Container Classes---------------------------- */

        public class Barcode : OcrResultElement
        {
            internal Barcode(Page page)
            {
                this.page = page;
            }

            /// <summary>
            /// The JSON reader uses this parameterless constructor, which leaves page unset until
            /// HierarchyFix runs. Readers building results use the constructor that takes the
            /// owning page.
            /// </summary>
            [JsonConstructor]
            Barcode() { }


            [JsonProperty]
            public int BarcodeNumber { get; internal set; }


            [JsonProperty]
            public string Value { get; internal set; }


            [JsonProperty]
            public BarcodeEncoding Format { get; internal set; }


            /// <summary>
            /// Returns Value as stored, unlike text elements, whose Text goes through
            /// License.ProcessText.
            /// </summary>
            [JsonIgnore]
            public string Text => Value;

            public override string ToString()
            {
                return Value;
            }
        }

        public class Block : OcrResultTextElement
        {
            /// <summary>
            /// Serialized child list. The public Paragraphs property returns an array copy, so
            /// callers cannot change the tree through it.
            /// </summary>
            [JsonProperty]
            internal List<Paragraph> paragraphs;

            internal Block(Page page)
            {
                paragraphs = new List<Paragraph>();
                this.page = page;
            }

            /// <summary>
            /// The JSON constructor also creates the list, so a block whose JSON has no paragraphs
            /// entry still has an empty list rather than null.
            /// </summary>
            [JsonConstructor]
            Block()
            {
                paragraphs = new List<Paragraph>();
            }


            [JsonIgnore]
            public Paragraph[] Paragraphs => paragraphs.ToArray();


            [JsonIgnore]
            public Line[] Lines
            {
                get
                {
                    var l = new List<Line>();
                    // Flattens paragraphs into lines in order; ToArray gives Array.ForEach a fixed
                    // snapshot of the list to walk.
                    Array.ForEach(paragraphs.ToArray(), p => l.AddRange(p.lines));
                    return l.ToArray();
                }
            }


            [JsonIgnore]
            public Word[] Words
            {
                get
                {
                    var l = new List<Word>();
                    Array.ForEach(Lines, p => l.AddRange(p.words));
                    return l.ToArray();
                }
            }


            [JsonIgnore]
            public Character[] Characters
            {
                get
                {
                    var l = new List<Character>();
                    // Goes through each word's Characters property, which copies the word's list
                    // before it is added; the result is the same as reading the list directly.
                    Array.ForEach(Words, p => l.AddRange(p.Characters));
                    return l.ToArray();
                }
            }


            [JsonIgnore]
            public int BlockNumber => number;


            [JsonProperty]
            public string BlockType { get; internal set; }
        }

        public partial class Character : OcrResultTextElement, IDocumentCharacter
        {
            internal Character(Page page)
            {
                this.page = page;
            }

            [JsonConstructor]
            Character(){ }


            /// <summary>
            /// Returns a string with the recognised text in this document character.
            /// </summary>
            public override string ToString()
            {
                return base.ToString();
            }


            /// <summary>
            /// Depends on the Word link set by AddHierarchy or HierarchyFix; a character that is
            /// not yet linked throws NullReferenceException. The value is null when the linked word
            /// has no font.
            /// </summary>
            [JsonIgnore]
            public OcrFont Font => this.Word.Font;


            [JsonIgnore]
            public int CharacterNumber => number;


            [JsonProperty]
            public Choice[] Choices { get; internal set; }


            /// <summary>
            /// Gets the character as a char instead of the common string.
            /// </summary>
            public char ToChar()
            {
                // Takes the first character of the processed Text. An empty Text throws
                // IndexOutOfRangeException, and a longer Text loses everything after its first
                // char.
                return Text[0];
            }


            /// <summary>
            /// The Loose edges report the same values as Left, Right, Top and Bottom, and Angle
            /// always reads 0. Every setter in this group throws IronOcrProductException, so these
            /// members are read-only in practice.
            /// </summary>
            [JsonIgnore]
            public double LooseLeft { get => Left; set => throw new IronOcrProductException("This API is not available in the current version of IronOCR"); }


            [JsonIgnore]
            public double LooseRight { get => Right; set => throw new IronOcrProductException("This API is not available in the current version of IronOCR"); }


            [JsonIgnore]
            public double LooseTop { get => Top; set => throw new IronOcrProductException("This API is not available in the current version of IronOCR"); }


            [JsonIgnore]
            public double LooseBottom { get => Bottom; set => throw new IronOcrProductException("This API is not available in the current version of IronOCR"); }


            [JsonIgnore]
            public double Angle { get => 0; set => throw new IronOcrProductException("This API is not available in the current version of IronOCR"); }
        }

        public partial class Choice
        {
            /// <summary>
            /// Collects confidence and text from each entry of the iterator's choice iterator. The
            /// first entry is included because the do-while loop reads before it calls Next.
            /// Returns null both when there is no choice iterator and when any exception occurs, so
            /// callers cannot tell those two cases apart from the result.
            /// </summary>
            internal static Choice[] Choices(DynamicTesseract.ResultIterator iterator)
            {
                try
                {
                    var GetChoiceIterator = iterator.GetChoiceIterator();
                    var choices = new List<Choice>();
                    if (GetChoiceIterator == null)
                    {
                        return null;
                    }

                    if (GetChoiceIterator != null)
                    {
                        do
                        {
                            choices.Add(new Choice { Confidence = GetChoiceIterator.GetConfidence(), Text = GetChoiceIterator.GetText() });
                        } while (GetChoiceIterator.Next());
                    }
                    return choices.ToArray();
                }
                catch { return null; }

            }
            public Choice()
            {
            }
        }

        public class Line : OcrResultTextElement
        {
            [JsonProperty]
            internal List<Word> words;

            internal Line(Page page)
            {
                words = new List<Word>();
                this.page = page;
            }

            [JsonConstructor]
            Line()
            {
                words = new List<Word>();
            }

            [JsonIgnore]
            public Word[] Words => words.ToArray();


            [JsonIgnore]
            public Character[] Characters
            {
                get
                {
                    var l = new List<Character>();
                    Array.ForEach(words.ToArray(), p => l.AddRange(p.Characters));
                    return l.ToArray();
                }
            }


            [JsonIgnore]
            public int LineNumber => number;
        }

        public class OcrFont
        {
            /// <summary>
            /// Null-tolerant factory: null attributes give a null font instead of a
            /// NullReferenceException in the constructor.
            /// </summary>
            internal static OcrFont Create(DynamicTesseract.FontAttributes fontAttributes, Page page)
            {
                if (fontAttributes != null)
                {
                    return new OcrFont(fontAttributes, page);
                }
                else
                {
                    return null;
                }
            }

            internal OcrFont(DynamicTesseract.FontAttributes fontAttributes, Page page)
            {
                IsBold = fontAttributes.FontInfo.IsBold;
                IsItalic = fontAttributes.FontInfo.IsItalic;
                IsSerif = fontAttributes.FontInfo.IsSerif;
                IsUnderlined = fontAttributes.IsUnderlined;
                IsFixedWidth = fontAttributes.FontInfo.IsFixedPitch;
                IsCaligraphic = fontAttributes.FontInfo.IsFraktur;
                FontName = fontAttributes.FontInfo.Name;
                // Converts the reported size to points at the page DPI and rounds it to the
                // nearest quarter point; Math.Round rounds exact midpoints to even. Example: 15 at
                // 200 DPI gives 15 / 200 * 72 = 5.4, times 4 is 21.6, rounded to 22, divided by 4
                // is 5.5. Size 40 at the default 96 DPI gives exactly 30.
                FontSize = Math.Round(fontAttributes.PointSize / page.imageDpi * 72 * 4) / 4;
                IsSmallCaps = fontAttributes.IsSmallCaps;
            }

            [JsonConstructor]
            OcrFont() { }

            [JsonProperty]
            public bool IsSmallCaps { get; internal set; }


            [JsonProperty]
            public bool IsBold { get; internal set; }


            [JsonProperty]
            public bool IsItalic { get; internal set; }


            [JsonProperty]
            public bool IsSerif { get; internal set; }


            [JsonProperty]
            public bool IsUnderlined { get; internal set; }


            [JsonProperty]
            public bool IsFixedWidth { get; internal set; }


            [JsonProperty]
            public bool IsCaligraphic { get; internal set; }


            [JsonProperty]
            public string FontName { get; internal set; }


            [JsonProperty]
            public double FontSize { get; internal set; }
        }

        public abstract class OcrResultElement
        {
            /// <summary>
            /// Owning page, set by the constructors, by AddHierarchy or by HierarchyFix; a Page
            /// points to itself. ToBitmap and Top read it, so an element that is not yet linked
            /// fails there.
            /// </summary>
            internal Page page;

            /// <summary>
            /// Gets the in memory bitmap of this element. This includes the element at it's correct location.
            /// </summary>
            /// <param name="Input">The input image source</param>
            public AnyBitmap ToBitmap(OcrInput Input)
            {
                // Picks the input page by this element's 1-based page number, so the input must
                // list its pages in the same order as the read that produced this result. The
                // input's whole page list is turned into an array on every call.
                var image = Input.GetPages().ToArray()[page.number - 1].GetBitmap();
                // Crops a clone to Location, so the input bitmap itself is not changed; the
                // cropped clone is converted to AnyBitmap by an explicit cast.
                return (AnyBitmap)image.Clone(plc => plc.Crop((SixLabors.ImageSharp.Rectangle)Location));
            }


            [JsonIgnore]
            public int Width => Location.Width;


            [JsonIgnore]
            public int Height => Location.Height;


            [JsonIgnore]
            public int X => Location.X;


            [JsonIgnore]
            public int Y => Location.Y;


            /// <summary>
            /// Pixel rectangle that the X, Y, Width and Height properties read from. Page and Table
            /// declare their own members with some of these names, and those members hide the ones
            /// here.
            /// </summary>
            [JsonProperty]
            public Rectangle Location { get; internal set; }

            protected OcrResultElement()
            { }
        }

        public abstract class OcrResultTextElement : OcrResultElement, IDocumentTextObject
        {
            /// <summary>
            /// Per-type sequence number from the result's counters, starting at 1. It is not
            /// serialized, so it reads 0 on elements loaded from JSON.
            /// </summary>
            internal int number;

            /// <summary>
            /// Backing value for PageIndex. Nothing in this class sets it, so it stays 0 unless a
            /// caller assigns it.
            /// </summary>
            private uint pageIndex;

            private MatrixStruct transform;

            [JsonProperty]
            public TextFlow TextDirection { get; internal set; }


            /// <summary>
            /// Reads pass the stored text through License.ProcessText on each access, while writes
            /// store the value as given. JSON output takes the processed form, because the
            /// serializer reads this property.
            /// </summary>
            [JsonProperty]
            public string Text { get => License.ProcessText(text); set => text = value; }

            [JsonIgnore]
            internal string text { get; set; }

            [JsonProperty]
            public virtual double Confidence { get; internal set; }

            public override string ToString()
            {
                return Text;
            }
            /// <summary>
            /// Plain settable value. Through a Page reference, Page.PageIndex hides it and always
            /// returns 0.
            /// </summary>
            public uint PageIndex
            {
                get
                {
                    return pageIndex;
                }
                set
                {
                    pageIndex = value;
                }
            }
            [JsonIgnore]
            public IPdfDocumentId PdfDocumentId { get => null; set => throw new IronOcrProductException("This API is not available in the current version of IronOCR"); }


            [JsonIgnore]
            public uint ObjNum
            {
                // Exposes the element's per-type sequence number as a uint.
                get => (uint)number;
                set => throw new IronOcrProductException("This API is not available in the current version of IronOCR");
            }


            [JsonIgnore]
            public string Contents { get => Text; set => throw new IronOcrProductException("This API is not available in the current version of IronOCR"); }


            [JsonIgnore]
            public double Left { get => X; set => throw new IronOcrProductException("This API is not available in the current version of IronOCR"); }



            [JsonIgnore]
            public double Right { get { return X + Width; } set => throw new IronOcrProductException("This API is not available in the current version of IronOCR"); }



            /// <summary>
            /// Flips the vertical axis, so Top counts upward from the bottom of the owning page's
            /// content area. Example: content height 1000, Y 100 and Height 20 give Top 900 and
            /// Bottom 880.
            /// </summary>
            [JsonIgnore]
            public double Top { get => page.Height - Y; set => throw new IronOcrProductException("This API is not available in the current version of IronOCR"); }


            /// <summary>
            /// Top minus Height, so in this bottom-up scale Bottom is the smaller of the two
            /// values.
            /// </summary>
            [JsonIgnore]
            public double Bottom { get => Top - Height; set => throw new IronOcrProductException("This API is not available in the current version of IronOCR"); }


            [JsonIgnore]
            public System.Drawing.Color Color { get => System.Drawing.Color.Black; set => throw new IronOcrProductException("Currently there is no support for changing the text color"); }


            /// <summary>
            /// Built from the top-left pixel rectangle, unlike Top and Bottom, which use the
            /// flipped axis.
            /// </summary>
            [JsonIgnore]
            public RectangleF BoundingBox { get => new RectangleF(X, Y, Width, Height); set => throw new IronOcrProductException("This API is not available in the current version of IronOCR"); }


            [JsonIgnore]
            public PointF Scale { get => new PointF(1f, 1f); set => throw new IronOcrProductException("This API is not available in the current version of IronOCR"); }


            [JsonIgnore]
            public PointF Translate { get => new PointF(0f, 0f); set => throw new IronOcrProductException("This API is not available in the current version of IronOCR"); }


            [JsonIgnore]
            public MatrixStruct Matrix => transform;

            protected OcrResultTextElement()
            {
                transform = new MatrixStruct();
            }
        }

        public class Page : OcrResultTextElement, IDocumentPage<LorvaVanPageObjectModel>
        {
            /// <summary>
            /// Defaults to 96; OcrFont divides reported sizes by this value to convert them to
            /// points.
            /// </summary>
            internal double imageDpi;

            [JsonProperty]
            internal List<Block> blocks;

            /// <summary>
            /// The content area is kept as four private ints behind ContentArea. These fields are
            /// not written to JSON, so a page loaded with FromJson reports zero Width and Height.
            /// </summary>
            private int contentAreaX;

            private int contentAreaY;

            private int contentAreaWidth;

            private int contentAreaHeight;

            internal Page()
            {
                imageDpi = 96;
                blocks = new List<Block>();
                // A page is its own page, so inherited members such as ToBitmap and Top, which
                // read page, work on the page itself.
                page = this;
            }

            [JsonProperty]
            public double Rotation { get; internal set; }


            [JsonProperty]
            public Barcode[] Barcodes { get; internal set; }


            [JsonIgnore]
            public Table[] Tables { get; internal set; }


            [JsonIgnore]
            public int WordCount => Words.Length;

            [JsonIgnore]
            public int PageNumber => number;


            /// <summary>
            /// Unweighted mean of the word confidences, or 0 for a page without words; Words is
            /// rebuilt once for Any and once more for Average.
            /// </summary>
            [JsonIgnore]
            public override double Confidence => Words.Any() ? Words.Average(w => w.Confidence) : 0;

            /// <summary>
            /// Returns a rectangle with the same coordinates, tagged as pixels; the values are not
            /// scaled.
            /// </summary>
            internal Rectangle AdjustForeDpiFactor(Rectangle rect)
            {
                return new Rectangle(rect.X, rect.Y, rect.Width, rect.Height, MeasurementUnits.Pixels);
            }

            /// <summary>
            /// A set of all the blocks in the Page
            /// </summary>
            [JsonIgnore]
            public Block[] Blocks => blocks.ToArray();

            /// <summary>
            /// A set of all the paragraphs in the Page
            /// </summary>
            [JsonIgnore]
            public Paragraph[] Paragraphs
            {
                get
                {
                    var l = new List<Paragraph>();
                    blocks.ForEach(p => l.AddRange(p.paragraphs));
                    return l.ToArray();
                }
            }

            /// <summary>
            /// A set of all the lines in the Page
            /// </summary>
            [JsonIgnore]
            public Line[] Lines
            {
                get
                {
                    var l = new List<Line>();
                    Array.ForEach(Paragraphs, p => l.AddRange(p.lines));
                    return l.ToArray();
                }
            }

            /// <summary>
            /// A set of all the words in the Page
            /// </summary>
            [JsonIgnore]
            public Word[] Words
            {
                get
                {
                    var l = new List<Word>();
                    Array.ForEach(Lines, p => l.AddRange(p.words));
                    return l.ToArray();
                }
            }

            /// <summary>
            /// A set of all the characters in the Page
            /// </summary>
            [JsonIgnore]
            public Character[] Characters
            {
                get
                {
                    var l = new List<Character>();
                    Array.ForEach(Words, p => l.AddRange(p.Characters));
                    return l.ToArray();
                }
            }

            /// <summary>
            /// The setter copies the four values out, and each read builds a new pixel Rectangle
            /// from them.
            /// </summary>
            [JsonIgnore]
            public Rectangle ContentArea { get => new Rectangle(contentAreaX, contentAreaY, contentAreaWidth, contentAreaHeight, MeasurementUnits.Pixels); set { contentAreaX = value.X; contentAreaY = value.Y; contentAreaWidth = value.Width; contentAreaHeight = value.Height; } }

            /// <summary>
            /// Works like ToBitmap but crops to ContentArea instead of Location, choosing the input
            /// page by this page's own 1-based number.
            /// </summary>
            public AnyBitmap ContentAreaToBitmap(OcrInput Input)
            {
                var image = Input.GetPages().ToArray()[number - 1].GetBitmap();

                return (AnyBitmap)image.Clone(plc => plc.Crop(new SixLabors.ImageSharp.Rectangle(ContentArea.X, ContentArea.Y, ContentArea.Width, ContentArea.Height)));
            }

            /// <summary>
            /// Width and Height hide the inherited Location-based members and report the content
            /// area size as double values; Top on text elements reads this Height.
            /// </summary>
            public double Width => contentAreaWidth;
            public double Height => contentAreaHeight;
            /// <summary>
            /// Through a Page reference this always returns 0, and it hides the settable PageIndex
            /// from the base class. ObjectModel always returns null.
            /// </summary>
            public int PageIndex => 0;
            public LorvaVanPageObjectModel ObjectModel => null;
        }

        public class Paragraph : OcrResultTextElement
        {
            [JsonProperty]
            internal List<Line> lines;

            internal Paragraph(Page page)
            {
                lines = new List<Line>();
                this.page = page;
            }

            [JsonConstructor]
            Paragraph()
            {
                lines = new List<Line>();
            }

            [JsonIgnore]
            public Line[] Lines => lines.ToArray();


            [JsonIgnore]
            public Word[] Words
            {
                get
                {
                    var l = new List<Word>();
                    Array.ForEach(lines.ToArray(), p => l.AddRange(p.words));
                    return l.ToArray();
                }
            }


            [JsonIgnore]
            public Character[] Characters
            {
                get
                {
                    var l = new List<Character>();
                    Array.ForEach(Words, p => l.AddRange(p.Characters));
                    return l.ToArray();
                }
            }

            [JsonIgnore]
            public int ParagraphNumber => number;
        }

        public class Table : OcrResultTextElement
        {
            /// <summary>
            /// Words that make up the table. X and Y are the smallest word start among them, and
            /// Width and Height the largest single-word extent. Each aggregate starts from -1, so a
            /// table with no words reports -1. Example: words spanning x 10 to 50 and x 30 to 100
            /// give X 10 and Width 70.
            /// </summary>
            private List<Iron.Ocr.Extensions.Word> wordsInTable;

            private DataTable dataTable;

            /// <summary>
            /// Horizontal starting position of this table in the document in pixels.
            /// </summary>
            public int X => wordsInTable.ToArray().Aggregate(-1, (current, word) => current == -1 ? word.x : Math.Min(current, word.x));

            /// <summary>
            /// Vertical starting position of this table in the document in pixels.
            /// </summary>
            public int Y => wordsInTable.ToArray().Aggregate(-1, (current, word) => current == -1 ? word.y : Math.Min(current, word.y));

            /// <summary>
            /// Width of the widest word in this table in pixels.
            /// </summary>
            public int Width => wordsInTable.ToArray().Aggregate(-1, (current, word) => current == -1 ? word.xend - word.x : Math.Max(current, word.xend - word.x));

            /// <summary>
            /// Height of the tallest word in this table in pixels.
            /// </summary>
            public int Height => wordsInTable.ToArray().Aggregate(-1, (current, word) => current == -1 ? word.yend - word.y : Math.Max(current, word.yend - word.y));

            /// <summary>
            /// Table data buffer in a .NET format. This data table can be read like a real database with tables, rows and columns using it's inbuilt methods.
            /// </summary>
            public DataTable DataTable => dataTable;


            /// <summary>
            /// Keeps the given cell table and copies the word array into a list; a null words array
            /// makes ToList throw ArgumentNullException.
            /// </summary>
            internal Table(DataTable tableCells, Iron.Ocr.Extensions.Word[] words)
            {
                wordsInTable = new List<Iron.Ocr.Extensions.Word>();
                dataTable = new DataTable();
                dataTable = tableCells;
                wordsInTable = words.ToList();
            }
            /// <summary>
            /// An absolute rectangular boundary of the table data.
            /// </summary>
            [JsonIgnore]
            public Rectangle GetLocation
            {
                get
                {
                    // Built from the table's own X, Y, Width and Height, each of which scans all
                    // the words again.
                    return new Rectangle() { X = this.X, Y = this.Y, Width = this.Width, Height = this.Height };
                }
            }
        }

        public class Word : OcrResultTextElement
        {
            [JsonProperty]
            internal List<Character> characters;

            internal Word(Page page)
            {
                characters = new List<Character>();
                this.page = page;
            }
            [JsonConstructor]
            Word()
            {
                characters = new List<Character>();
            }

            [JsonIgnore]
            public Character[] Characters => characters.ToArray();


            [JsonIgnore]
            public int WordNumber => number;


            [JsonProperty]
            public OcrFont Font { get; internal set; }
        }


        internal static class RightNamingSpaceClass
        {
            /// <summary>
            /// Compares the reader's format against each listed value in turn and returns the first
            /// match. Any format not listed, such as UPC_A or MAXICODE, returns Unknown.
            /// </summary>
            internal static BarcodeEncoding BarcodeEncodingConverter(ZXing.BarcodeFormat format)
            {
                if (format == ZXing.BarcodeFormat.AZTEC)
                {
                    return BarcodeEncoding.Aztec;
                }
                if (format == ZXing.BarcodeFormat.CODABAR)
                {
                    return BarcodeEncoding.Codabar;
                }
                if (format == ZXing.BarcodeFormat.CODE_128)
                {
                    return BarcodeEncoding.Code128;
                }
                if (format == ZXing.BarcodeFormat.CODE_39)
                {
                    return BarcodeEncoding.Code39;
                }
                if (format == ZXing.BarcodeFormat.CODE_93)
                {
                    return BarcodeEncoding.Code93;
                }
                if (format == ZXing.BarcodeFormat.DATA_MATRIX)
                {
                    return BarcodeEncoding.DataMatrix;
                }
                if (format == ZXing.BarcodeFormat.EAN_13)
                {
                    return BarcodeEncoding.Ean13;
                }
                if (format == ZXing.BarcodeFormat.EAN_8)
                {
                    return BarcodeEncoding.Ean8;
                }
                if (format == ZXing.BarcodeFormat.ITF)
                {
                    return BarcodeEncoding.Itf;
                }
                if (format == ZXing.BarcodeFormat.UPC_E)
                {
                    return BarcodeEncoding.UpcE;
                }
                if (format == ZXing.BarcodeFormat.PDF_417)
                {
                    return BarcodeEncoding.Pdf417;
                }
                if (format == ZXing.BarcodeFormat.QR_CODE)
                {
                    return BarcodeEncoding.QrCode;
                }
                // RSS_EXPANDED maps to Gs1Databar_Expanded; no other RSS format has a mapping
                // here.
                if (format == ZXing.BarcodeFormat.RSS_EXPANDED)
                {
                    return BarcodeEncoding.Gs1Databar_Expanded;
                }
                if (format == ZXing.BarcodeFormat.ALL_1D)
                {
                    return BarcodeEncoding.All1D;
                }
                if (format == ZXing.BarcodeFormat.USPS_INTELLIGENT_MAIL)
                {
                    return BarcodeEncoding.Gs1UspsIntelligentMail;
                }

                return BarcodeEncoding.Unknown;
            }

        }
    }
}
