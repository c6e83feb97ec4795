using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using HtmlAgilityPack;
using IronOcr.Exceptions;
using IronOcr.OcrResults;
using EvtaLiaware.Abstractions.Absolute;
using EvtaLiaware.Abstractions.Ocr;
using EvtaLiaware.Abstractions.Pdf;
using Newtonsoft.Json;

namespace IronOcr
{
    public partial class OcrResult : LorvaVanResult, IDocumentPageContainer<OcrResultPagesCollection>, IDocumentWithExtractableText
    {
        /// <summary>   (Internal) whether document has been fully processed </summary>
        [DebuggerBrowsable( DebuggerBrowsableState.Never )] bool cancelled;

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="OcrResult"/> was cancelled. All previous pages should be valid.
        /// </summary>
        /// <value>
        ///   <c>true</c> if cancelled; otherwise, <c>false</c>.
        /// </value>
        public bool Cancelled
        {
            get => cancelled;
            internal set => cancelled = value;
        }

        internal int internalState1;
        internal SixLabors.ImageSharp.RectangleF internalBounds = SixLabors.ImageSharp.RectangleF.Empty;
        internal int internalState2;
        internal int internalState3;
        internal int internalState4;
        internal int internalState5;
        internal int internalState6;
        internal double internalPointSize = 23.0;
        internal double internalScale = 1;
        /// <summary> (Internal) Tesseract version </summary>
        string tesseractVersion;

        [JsonProperty]
        public string TesseractVersion
        {
            // When sub-results exist, the version of the first one wins over the locally stored
            // value, so setting this property has no visible effect in that case.
            get => subResults?.Length > 0 ? subResults[ 0 ].TesseractVersion : tesseractVersion;
            internal set => tesseractVersion = value;
        }

        [JsonProperty( "Pages" )]
        [JsonRequired]
        internal List<Page> pages = new();
        internal OcrInputBase input;
        internal OcrResult[] subResults;
        internal bool hasInputSource;
        internal IEnumerable<double> pageValues;
        internal IEnumerable<bool> pageFlags;
        internal byte[] searchablePdfBytes;
        internal string internalText;
        /// <summary>
        /// Every counter starts at 1, so the first page, block, paragraph, line, word and character
        /// each get Number 1. Counters run across the whole result and are never reset per page, so
        /// the tenth word in the document gets Number 10 whichever page it is on.
        /// </summary>
        Dictionary<Type, int> elementCounters = new()
        {
            { typeof( Page ), 1 },
            { typeof( Block ), 1 },
            { typeof( Paragraph ), 1 },
            { typeof( Line ), 1 },
            { typeof( Word ), 1 },
            { typeof( Character ), 1 }
        };

        /// <summary> (Internal) Used engine mode </summary>
        [DebuggerBrowsable( DebuggerBrowsableState.Never )] TesseractEngineMode engineMode = TesseractEngineMode.Default;

        internal OcrResult()
        {
        }

        /// <summary>
        /// Saves the OCR results as an HTML document in which every page is rendered as SVG.
        /// </summary>
        /// <param name="path">Destination path of new file</param>
        /// <param name="title">Title of the HTML document.</param>
        /// <param name="pdfPageMargin">Margin between the rendered pages.</param>
        /// <param name="fullContentWidth">When true, the pages stretch to the full content width.</param>
        public void SaveAsHtmlDocument(string path, string title, int pdfPageMargin = 10, bool fullContentWidth = false)
        {
            // The HTML is rendered from the searchable PDF, so this needs an input source (or
            // cached PDF bytes) and throws the same exception as SaveAsSearchablePdfBytes when
            // neither is there.
            using (Stream stream = ToStream(SaveAsSearchablePdfBytes(false, null, null)))
            {
                File.WriteAllText(path, BuildHtml(stream, title, pdfPageMargin, fullContentWidth));
            }
        }

        /// <summary>
        /// Returns the OCR results as an HTML string in which every page is rendered as SVG.
        /// </summary>
        /// <param name="title">Title of the HTML document.</param>
        /// <param name="pdfPageMargin">Margin between the rendered pages.</param>
        /// <param name="fullContentWidth">When true, the pages stretch to the full content width.</param>
        public string SaveAsHtmlString(string title, int pdfPageMargin, bool fullContentWidth)
        {
            using (Stream stream = ToStream(SaveAsSearchablePdfBytes(false, null, null)))
            {
                return BuildHtml(stream, title, pdfPageMargin, fullContentWidth);
            }
        }

        static Stream ToStream(byte[] bytes)
        {
            Stream stream = new MemoryStream(bytes);
            stream.Position = 0;
            return stream;
        }

        string BuildHtml(Stream pdfStream, string title, int pageMargin, bool fullContentWidth)
        {
            // Every page index from 0 to Pages.Length - 1 is rendered, so the PDF must have at
            // least as many pages as this result.
            return BuildHtmlDocument(pdfStream, title, Enumerable.Range(0, Pages.Length), pageMargin, fullContentWidth);
        }

        static string BuildHtmlDocument(Stream pdfStream, string title, IEnumerable<int> pageIndices, int pageMargin, bool fullContentWidth)
        {
            var document = new HtmlDocument();
            HtmlNode html = HtmlNode.CreateNode(Iron.Ocr.Extensions.StringTable.Get(10388));
            // The body is built before the head because the head's style needs the widest page
            // size, which is only known after every page has been converted.
            HtmlNode body = CreateBody(pdfStream, title, pageIndices, fullContentWidth, out int maxPageSize);
            HtmlNode head = CreateHead(title, pageMargin, fullContentWidth, maxPageSize);
            html.AppendChild(head);
            html.AppendChild(body);
            document.DocumentNode.AppendChild(html);
            return document.DocumentNode.OuterHtml;
        }

        static HtmlNode CreateHead(string title, int pageMargin, bool fullContentWidth, int maxPageSize)
        {
            HtmlNode head = HtmlNode.CreateNode(Iron.Ocr.Extensions.StringTable.Get(10374));
            head.AppendChild(HtmlNode.CreateNode(Iron.Ocr.Extensions.StringTable.Get(10416) + title + Iron.Ocr.Extensions.StringTable.Get(10408)));
            head.AppendChild(CreateStyle(pageMargin, fullContentWidth, maxPageSize));
            return head;
        }

        static HtmlNode CreateBody(Stream pdfStream, string title, IEnumerable<int> pageIndices, bool fullContentWidth, out int maxPageSize)
        {
            using (PdfToSvg.PdfDocument pdf = PdfToSvg.PdfDocument.Open(pdfStream, false, (PdfToSvg.OpenOptions)null, default(CancellationToken)))
            {
                maxPageSize = 0;
                HtmlNode body = HtmlNode.CreateNode(Iron.Ocr.Extensions.StringTable.Get(10401));
                body.AppendChild(HtmlNode.CreateNode(string.Concat(Iron.Ocr.Extensions.StringTable.Get(10451), title, Iron.Ocr.Extensions.StringTable.Get(10490))));
                foreach (int index in pageIndices)
                {
                    HtmlNode pageNode = HtmlNode.CreateNode(string.Format(Iron.Ocr.Extensions.StringTable.Get(10492), index));
                    // Comments are stripped by parsing the SVG as XML, so a page whose SVG is not
                    // well-formed XML makes this throw.
                    string svg = RemoveComments(pdf.Pages[index].ToSvgString((PdfToSvg.SvgConversionOptions)null, default(CancellationToken))).ToString();
                    // This keeps the largest root dimension seen; pages whose attribute is missing
                    // or not a whole number count as 0. For example, pages of 612 and 595 give
                    // 612.
                    maxPageSize = Math.Max(ReadRootDimension(svg), maxPageSize);
                    if (fullContentWidth)
                    {
                        // Dropping the size attributes lets the SVG scale to its container; the
                        // max size is still read first so the style can use it.
                        svg = RemoveSizeAttributes(svg);
                    }
                    pageNode.InnerHtml = svg;
                    body.AppendChild(pageNode);
                }
                return body;
            }
        }

        static HtmlNode CreateStyle(int pageMargin, bool fullContentWidth, int maxPageSize)
        {
            // With fullContentWidth the second format argument is an empty string, so no fixed
            // page size is written into the style.
            return HtmlNode.CreateNode(string.Format(Iron.Ocr.Extensions.StringTable.Get(10511), pageMargin,
                fullContentWidth ? "" : string.Format(Iron.Ocr.Extensions.StringTable.Get(10013), maxPageSize)));
        }

        static XDocument RemoveComments(string svg)
        {
            XDocument document = XDocument.Parse(svg);
            // The comments are copied into a list first because removing nodes while enumerating
            // DescendantNodes would change the sequence being walked.
            foreach (XComment comment in document.DescendantNodes().OfType<XComment>().ToList())
            {
                comment.Remove();
            }
            return document;
        }

        static string RemoveSizeAttributes(string svg)
        {
            XDocument document = XDocument.Parse(svg);
            XElement root = document.Root;
            if (root != null)
            {
                root.Attribute(Iron.Ocr.Extensions.StringTable.Get(9993))?.Remove();
                root.Attribute(Iron.Ocr.Extensions.StringTable.Get(9987))?.Remove();
                root.Attribute(Iron.Ocr.Extensions.StringTable.Get(10042))?.Remove();
            }
            return document.ToString();
        }

        static int ReadRootDimension(string svg)
        {
            XDocument document = XDocument.Parse(svg);
            string value = document.Root?.Attribute(Iron.Ocr.Extensions.StringTable.Get(10030))?.Value;
            // int.TryParse rejects fractional values such as "612.5", so these count as 0 rather
            // than being rounded.
            if (value != null && int.TryParse(value, out int result))
            {
                return result;
            }
            return 0;
        }

        /// <summary>
        /// Gets the searchable text from all pages in the OCR result.
        /// Provides readable text output with proper page formatting.
        /// </summary>
        /// <value>
        /// Does not include page break markers in the output.
        /// </value>
        [JsonProperty]
        public string Text
        {
            // Text passes the raw text through License.FixTextEncodings on every read; RawText
            // holds the unmodified text.
            get => License.FixTextEncodings(RawText);
            set => RawText = value;
        }
        [JsonIgnore]
        internal string RawText
        {

            get
            {
                var str = new StringBuilder();
                foreach (Page page in pages)
                {
                    // A separator goes in only once something has already been written, so there
                    // is none before the first page. Each page is trimmed first, so a page with
                    // only whitespace adds nothing and its separator is skipped.
                    if (str.Length > 0)
                    {
                        str.AppendLine();
                        str.AppendLine();
                        str.AppendLine();
                        str.AppendLine();
                    }

                    str.Append(page.RawText.Trim());
                }

                return str.ToString();
            }

            // The setter discards the value, because RawText is always rebuilt from the pages.
            // Assigning Text therefore changes nothing.
            set
            {
            }
        }

        /// <summary>
        /// Gets the overall confidence of the OCR result.
        /// Provides an overall confidence score for the document as a probability [0..1].
        /// </summary>
        /// <value>
        /// The average of the page-level confidence values, or 1 when there are no pages.
        /// </value>
        [JsonIgnore]
        public double Confidence
        {
            get
            {
                // An empty result reports full confidence (1), not 0.
                if( pages.Count == 0 )
                    return 1;

                // This is the average of the page confidences, so every page counts equally no
                // matter how many words it has.
                return Pages.Average( page => page.Confidence );
            }
        }

        /// <summary>
        /// Gets information of each page in the <see cref="OcrResult"/>.
        /// Provides access to page-level OCR results with searchable text and metadata.
        /// </summary>
        /// <value>
        /// The collection is available immediately after OCR processing completes.
        /// </value>
        [JsonIgnore]
        public OcrResultPagesCollection Pages => new( pages );

        /// <summary>
        /// The native Tesseract engine mode used to perform this OCR.
        /// This value reflects how the OCR engine was configured at runtime.
        /// </summary>
        /// <value>
        /// Possible values include <see cref="TesseractEngineMode.LegacyTesseractOnly"/>,
        /// <see cref="TesseractEngineMode.LstmOnly"/>,
        /// <see cref="TesseractEngineMode.LegacyAndLstm"/>, or
        /// <see cref="TesseractEngineMode.Default"/>.
        /// </value>
        [JsonProperty]
        [Obsolete( "TesseractEngineMode is now deprecated. It no longer offers options to use legacy engines." )]
        public TesseractEngineMode EngineModeUsed
        {
            get => engineMode;
            internal set => engineMode = value;
        }

        /// <summary>
        /// Saves the OCR results as a plain text file.
        /// Exports searchable text to a .txt file with UTF-8 encoding.
        /// </summary>
        /// <param name="Path">Destination path of new file</param>
        public void SaveAsTextFile(string Path)
        {
            this.Trace();

            File.WriteAllText(Path, Text, Encoding.UTF8);
        }

        /// <summary>
        /// Saves the OCR results as an array of bytes which represent a searchable
        /// Pdf document. Useful for continued operations in memory.
        /// Generates a searchable PDF with text layer overlay on original images.
        /// </summary>
        /// <param name="ApplyFilters">When true, applies any OCR filter settings.</param>
        /// <param name="CustomFontFile">File path to a .ttf, .pfb, or .cff font file to embed in searchable PDF</param>
        /// <param name="CustomFontName">Name of a pre-installed font to embed in searchable PDF.</param>
        /// <returns>A byte[] of the Searchable PDF.</returns>
        public byte[] SaveAsSearchablePdfBytes(
            bool ApplyFilters = false, string? CustomFontFile = null,
            string? CustomFontName = null)
        {
            this.Trace();

            // The bytes are cached once CreateSearchablePdf has set them, so later calls return
            // the same array. Different filter or font arguments are then ignored.
            if (searchablePdfBytes is null || searchablePdfBytes.Length < 1)
            {
                if (hasInputSource)
                {
                    // CreateSearchablePdf is expected to fill searchablePdfBytes on this object;
                    // the returned field is only set through that call.
                    input.CreateSearchablePdf(
                        this, subResults, ApplyFilters, pageValues, pageFlags, CustomFontFile, CustomFontName );
                }
                else
                {
                    var ex = new IronOcrProductException(
                        "OcrResult does not contain details of input source to save a Searchable Pdf from." );
                    EvtaLiaware.Logger.Log( ex, ConsoleColor.Red );
                    throw ex;
                }
            }

            return searchablePdfBytes;
        }

        /// <summary>
        /// Returns a memory Stream which represents a searchable Pdf document.
        /// Creates a memory stream containing the searchable PDF for in-memory processing.
        /// </summary>
        /// <param name="ApplyFilters">When true, applies any OCR filter settings.</param>
        /// <param name="CustomFontFile">File path to a .ttf, .pfb, or .cff font file to embed in searchable PDF</param>
        /// <param name="CustomFontName">Name of a pre-installed font to embed in searchable PDF.</param>
        /// <returns>A searchable Pdf.</returns>
        public Stream SaveAsSearchablePdfStream(
            bool ApplyFilters = false, string? CustomFontFile = null,
            string? CustomFontName = null)
        {
            this.Trace();

            return
                new MemoryStream( SaveAsSearchablePdfBytes( ApplyFilters, CustomFontFile, CustomFontName ) );
        }

        /// <summary>
        /// Save a searchable Pdf file that looks just like the input.
        /// In other words, applies a hidden OCR text layer beneath to all images or image-based pages.
        /// Writes a searchable PDF to disk and optionally returns the PDF bytes.
        /// </summary>
        /// <param name="Path">Destination path of new file. when null, a new file will not be written to disk.</param>
        /// <param name="ApplyFilters">When true, applies any OCR filter settings.</param>
        /// <param name="CustomFontFile">File path to a .ttf, .pfb, or .cff font file to embed in searchable PDF</param>
        /// <param name="CustomFontName">Name of a pre-installed font to embed in searchable PDF.</param>
        /// <returns>A byte[] of the Searchable PDF.</returns>
        public byte[] SaveAsSearchablePdf(
            string? Path = null,
            bool ApplyFilters = false,
            string? CustomFontFile = null,
            string? CustomFontName = null)
        {
            this.Trace();
            var Data = SaveAsSearchablePdfBytes(ApplyFilters, CustomFontFile, CustomFontName);
            if (Path != null)
                File.WriteAllBytes(Path, Data);

            return Data;
        }

        /// <summary>
        /// Saves the OCR results in HOCR format.
        /// Exports OCR results as an HOCR-format HTML file with XML structure.
        /// </summary>
        /// <param name="Path">Destination path of new file</param>
        public void SaveAsHocrFile(string Path)
        {
            this.Trace();

            File.WriteAllText(Path, SaveAsHocrString());
        }

        /// <summary>
        /// List of barcode results, if any was discovered in any page.
        /// </summary>
        [JsonIgnore]
        public Barcode[] Barcodes
        {
            get
            {
                var barcodes = new List<Barcode>();
                // Pages with no barcode array (null) add nothing instead of throwing.
                pages.ForEach( page => barcodes.AddRange( page.Barcodes ?? [] ) );
                return barcodes.ToArray();
            }
        }

        /// <summary>   Gets the blocks. </summary>
        /// <value>  The blocks. </value>
        [JsonIgnore]
        public Block[] Blocks
        {
            get
            {
                var blocks = new List<Block>();
                // BlockList is not null-checked, unlike Barcodes and Tables.
                pages.ForEach( page => blocks.AddRange( page.BlockList ) );
                return blocks.ToArray();
            }
        }
        
        /// <summary>   Gets the spreadsheet tables. </summary>
        [JsonIgnore]
        public Table[] Tables
        {
            get
            {
                var tables = new List<Table>();
                pages.ForEach( page => tables.AddRange( page.Tables ?? [] ) );
                return tables.ToArray();
            }
        }

        /// <summary>   Gets the paragraphs. </summary>
        /// <value>  The paragraphs. </value>
        [JsonIgnore]
        public Paragraph[] Paragraphs
        {
            get
            {
                var paragraphs = new List<Paragraph>();
                Array.ForEach( Blocks, block => paragraphs.AddRange( block.ParagraphList ) );
                return paragraphs.ToArray();
            }
        }

        /// <summary>   Gets the lines. </summary>
        /// <value>  The lines. </value>
        [JsonIgnore]
        public Line[] Lines
        {
            get
            {
                var lines = new List<Line>();
                Array.ForEach( Paragraphs, paragraph => lines.AddRange( paragraph.LineList ) );
                return lines.ToArray();
            }
        }

        /// <summary>   Gets the words. </summary>
        [JsonIgnore]
        public Word[] Words
        {
            get
            {
                var words = new List<Word>();
                Array.ForEach( Lines, line => words.AddRange( line.WordList ) );
                return words.ToArray();
            }
        }

        /// <summary>   Gets the characters. </summary>
        /// <value>  The characters. </value>
        [JsonIgnore]
        public Character[] Characters
        {
            get
            {
                var characters = new List<Character>();
                Array.ForEach( Words, word => characters.AddRange( word.Characters ) );

                return characters.ToArray();
            }
        }

        /// <summary>
        /// The Add* methods always attach to the last page, block, paragraph, line and word. They
        /// must be called in document order, parent before child, and Last() throws if the parent
        /// level is still empty.
        /// </summary>
        internal void AddPage( Page page )
        {
            // Give correct page number
            page.Number = elementCounters[ typeof( Page ) ]++;
            
            pages.Add( page );
        }

        internal void AddBlock( Block block )
        {
            // Give correct block number
            block.Number = elementCounters[ typeof( Block ) ]++;
            block.ParentPage = pages.Last();
            pages.Last().BlockList.Add( block );
        }

        internal void AddParagraph( Paragraph par )
        {
            // Give correct paragraph number
            par.Number = elementCounters[ typeof( Paragraph ) ]++;
            par.ParentPage = pages.Last();
            par.Block = pages.Last().BlockList.Last();
            pages.Last().BlockList.Last().ParagraphList.Add( par );
        }

        internal void AddLine( Line par )
        {
            // Give correct line number
            par.Number = elementCounters[ typeof( Line ) ]++;
            par.ParentPage = pages.Last();
            par.Block = pages.Last().BlockList.Last();
            par.Paragraph = pages.Last().BlockList.Last().ParagraphList.Last();
            pages.Last().BlockList.Last().ParagraphList.Last().LineList.Add( par );
        }

        internal void AddWord( Word par )
        {
            // Give correct word number
            par.Number = elementCounters[ typeof( Word ) ]++;
            par.ParentPage = pages.Last();
            par.Block = pages.Last().BlockList.Last();
            par.Paragraph = pages.Last().BlockList.Last().ParagraphList.Last();
            par.Line = pages.Last().BlockList.Last().ParagraphList.Last().LineList.Last();
            pages.Last().BlockList.Last().ParagraphList.Last().LineList.Last().WordList.Add( par );
        }

        internal void AddCharacter( Character par )
        {
            // Give correct character number
            par.Number = elementCounters[ typeof( Character ) ]++;
            par.ParentPage = pages.Last();
            par.Block = pages.Last().BlockList.Last();
            par.Paragraph = pages.Last().BlockList.Last().ParagraphList.Last();
            par.Line = pages.Last().BlockList.Last().ParagraphList.Last().LineList.Last();
            par.Word = pages.Last().BlockList.Last().ParagraphList.Last().LineList.Last().WordList.Last();
            pages.Last().BlockList.Last().ParagraphList.Last().LineList.Last().WordList.Last().CharacterList.Add( par );
        }

        /// <summary>
        /// Returns searchable text from an individual page of this document.
        /// </summary>
        /// <param name="PageIndex">Index of the specific page.</param>
        public string ExtractTextFromPage(int PageIndex)
        {
            // PageIndex is zero-based, and an out-of-range value throws.
            return pages[ PageIndex ].Text;
        }

        /// <summary>
        /// Returns searchable text from some pages of this document concatentated together.
        /// </summary>
        /// <param name="PageIndices">Collection of Indices</param>
        public string ExtractTextFromPages(IEnumerable<int> PageIndices)
        {
            // A null collection means all pages. Indices out of range are silently skipped, and
            // duplicates produce duplicate text.
            var indices = PageIndices ?? Enumerable.Range( 0, pages.Count );
            return string.Join( Environment.NewLine, indices.Where( i => i >= 0 && i < pages.Count ).Select( i => pages[ i ].Text ) );
        }

        /// <summary>
        /// Returns the number of pages the parent Pdf Document has.
        /// </summary>
        public int PageCount => pages.Count;

        /// <summary>
        /// Serializes the <see cref="OcrResult"/> object to a JSON string.
        /// </summary>
        /// <returns>JSON string</returns>
        public string ToJson()
        {
            return JsonConvert.SerializeObject( this, Formatting.Indented, JsonSettings );
        }

        /// <summary>
        /// Deserializes a JSON string into an <see cref="OcrResult"/> object.
        /// </summary>
        /// <param name="json">JSON string</param>
        /// <returns>OcrResult</returns>
        /// <exception cref="ArgumentNullException"></exception>
        public static OcrResult FromJson( string json )
        {
            if( json == null )
                throw new ArgumentNullException( nameof( json ) );

            var result = JsonConvert.DeserializeObject<OcrResult>( json, JsonSettings );
            // JSON does not carry back-references such as ParentPage, Block and Line, so they are
            // rebuilt here after deserialization. Without this, Top, Bottom and Character.Font
            // would fail on a loaded result.
            LinkParents( result );

            // DeserializeObject returns null for the JSON literal "null"; LinkParents tolerates
            // this and null is returned.
            return result!;
        }

        /// <summary>
        /// Writes this OcrResult to a JSON file.
        /// </summary>
        /// <param name="Path">Destination path of new file</param>
        public void SaveJsonAs(string Path)
        {
            File.WriteAllText( Path, ToJson() );
        }

        /// <summary>
        /// Deserializes an <see cref="OcrResult"/> from a JSON file.
        /// </summary>
        /// <param name="Path">Path of the JSON file</param>
        /// <returns></returns>
        /// <exception cref="IOException"></exception>
        public OcrResult FromJsonFile( string Path )
        {
            // This is an instance method, but it ignores the instance and returns a new result.
            if( File.Exists( Path ) )
            {
                return FromJson( File.ReadAllText( Path ) );
            }

            throw new IOException( $"'{Path}' does not exist" );
        }
       
        /// <summary>
        /// Sets the parent pages with the current document.
        /// </summary>
        static void LinkParents( OcrResult document )
        {
            if( document == null )
                return;

            foreach( Page page in document.pages )
            {
                if( page.Barcodes != null )
                    foreach( Barcode b in page.Barcodes )
                        b.ParentPage = page;

                foreach( OcrResult.Block blk in page.BlockList )
                {
                    blk.ParentPage = page;
                    foreach( OcrResult.Paragraph par in blk.ParagraphList )
                    {
                        par.ParentPage = page;
                        par.Block = blk;
                        foreach( OcrResult.Line l in par.LineList )
                        {
                            l.ParentPage = page;
                            l.Block = blk;
                            l.Paragraph = par;
                            foreach( OcrResult.Word w in l.WordList )
                            {
                                w.ParentPage = page;
                                w.Block = blk;
                                w.Paragraph = par;
                                w.Line = l;
                                foreach( OcrResult.Character c in w.CharacterList )
                                {
                                    c.ParentPage = page;
                                    c.Block = blk;
                                    c.Paragraph = par;
                                    c.Line = l;
                                    c.Word = w;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// With DefaultValueHandling.Ignore, default values such as 0, false and null are left out
        /// of the JSON and come back as the same defaults when read.
        /// </summary>
        static readonly JsonSerializerSettings JsonSettings = new() { DefaultValueHandling = DefaultValueHandling.Ignore };
    }
}
