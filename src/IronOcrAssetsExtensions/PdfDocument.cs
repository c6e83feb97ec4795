/*
 * Holds the result of an OCR read as a tree of pages, blocks, paragraphs, lines, words and
 * characters, with the barcodes of each page, and converts that tree to and from JSON. Callers
 * fill the tree through AddPage, AddBlock, AddParagraph, AddLine and AddWord, parent first. Each
 * of these attaches its element to the last element one level up and gives it the next number from
 * a document-wide counter. Child-to-parent links are left out of the JSON, so FromJson walks the
 * tree after reading it and sets those links again. Text, Confidence and the array properties are
 * rebuilt from the stored lists on every call.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Text;
using IronOcr.Exceptions;
using Newtonsoft.Json;
using ZXing;

namespace IronOcr.Assets.Extensions 
{
    /// <summary>
    /// The JSON serializable result of an OCR read. A page contains blocks, blocks contain paragraphs, paragraphs contain lines, lines contain words and words contain characters.
    /// </summary>
    internal sealed partial class PdfDocument
    {
        /// <summary>
        /// Backing field of LanguagePack, not of Text; Text builds the recognised text from the
        /// pages.
        /// </summary>
        string _text;
        /// <summary>
        /// Bytes that SaveAsSearchablePdf writes; null or empty makes that method throw.
        /// </summary>
        internal byte[] _pdfBytes;
        /// <summary>
        /// String that SaveAsHocr writes; null, empty or whitespace-only makes that method throw.
        /// </summary>
        internal string _hocrString;
        /// <summary>
        /// Shared by ToJson and FromJson. AllowNonPublicDefaultConstructor lets Json.NET build a
        /// Page through its internal parameterless constructor, which has no JsonConstructor
        /// attribute; the other element types mark a private constructor instead.
        /// </summary>
        static readonly JsonSerializerSettings Helper;
        TesseractEngineMode _ocrMode;

        /// <summary>
        /// Root of the tree and the only element list serialized for the document; JsonRequired
        /// makes deserialization fail when Pages is missing or null.
        /// </summary>
        [JsonRequired]
        [JsonProperty("Pages")]
        internal List<Page> _pages = new List<Page>();

        /// <summary>
        /// Next number to hand out for each element type, starting at 1. Counting runs across the
        /// whole document rather than per parent: if page 1 holds blocks 1 and 2, the first block
        /// on page 2 is 3. This private field is not serialized, so a document read by FromJson
        /// starts every counter at 1 again.
        /// </summary>
        private Dictionary<Type, int> _recognitionTotals = new Dictionary<Type, int>()
        { { typeof(Page), 1 }, { typeof(Block), 1 }, { typeof(Paragraph), 1 }, { typeof(Line), 1 }, { typeof(Word), 1 }, { typeof(Character), 1 } };

        static PdfDocument()
        {
            Helper = new JsonSerializerSettings { ConstructorHandling = ConstructorHandling.AllowNonPublicDefaultConstructor };
        }

        #region Constructors and Fields

        /// <summary>
        /// Also used through Helper when deserializing; the field initializers still create the
        /// empty page list and the counters.
        /// </summary>
        internal PdfDocument() { }

        [JsonProperty]
        public string LanguagePack { get { return _text; } internal set { _text = value; } }

        [JsonIgnore]
        public string Text
        {
            get
            {
                // Joins each page's trimmed text in page order, with four line breaks, that is
                // three blank lines, between pages. The separator is added only once something has
                // been written, so leading pages with empty trimmed text add nothing: pages "",
                // "A", "B" give "A", four newlines, "B".
                var pdfText = new StringBuilder();

                foreach (var tOcrPage in _pages)
                {
                    if (pdfText.Length > 0)
                    {
                        pdfText.AppendLine();
                        pdfText.AppendLine();
                        pdfText.AppendLine();
                        pdfText.AppendLine();
                    }

                    // A page whose Text is null throws here.
                    pdfText.Append(tOcrPage.Text.Trim());
                }

                return pdfText.ToString();
            }
        }

        [JsonIgnore]
        public double Confidence
        {
            // Unweighted mean of the page confidences, so a page with one word counts as much as a
            // page with hundreds. With no pages it returns 0 rather than letting Average throw on
            // an empty sequence. A page without words reports 0 and pulls the mean down: pages at
            // 90 and 0 average 45.
            get { return _pages.Count == 0 ? 0 : Pages.Select(p => p.Confidence).Average(); }
        }

        /// <summary>
        /// Returns an array of pages for this OcrResult
        /// </summary>
        [JsonIgnore]
        public Page[] Pages { get { return _pages.ToArray(); } }

        /// <summary>
        /// Saves the recognised text to the specified filepath
        /// </summary>
        public void SaveAsTextFile(string filePath)
        {
            // Writes the same string that Text builds, replacing any existing file.
            System.IO.File.WriteAllText(filePath, Text);
        }

        /// <summary>
        /// Saves the searchable PDF document to the specified filepath
        /// </summary>
        public void SaveAsSearchablePdf(string filePath)
        {
            // Null and empty arrays are both refused before any file is touched.
            if (_pdfBytes == null || _pdfBytes.Length <= 0)
            {
                var exception = new IronOcrProductException("You haven't set a pdf document as the byte array has not been set");
                EvtaLiaware.Diagnostics.PerformanceCounter.AddToStackTrace(exception, false);
                IronOcrException.ThrowUnhandledException(exception);
                // Because of this explicit throw, the write below is never reached, whatever
                // ThrowUnhandledException does.
                throw exception;

            }
            // Writes the stored bytes unchanged, replacing any existing file.
            System.IO.File.WriteAllBytes(filePath, _pdfBytes);
        }

        /// <summary>
        /// Saves the hOCR string to the specified filepath
        /// </summary>
        public void SaveAsHocr(string filePath)
        {
            // Whitespace-only hOCR is refused, as well as null or empty.
            if (String.IsNullOrWhiteSpace(_hocrString))
            {
                var exception = new IronOcrProductException("You haven't set a pdf document as the hOCR data has not been set");
                IronOcrException.ThrowUnhandledException(exception);
                throw exception;

            }
            System.IO.File.WriteAllText(filePath, _hocrString);
        }

        [JsonIgnore]
        public Line[] Lines
        {
            get
            {
                var srLines = new List<Line>();
                // Flattens the lines of every paragraph, in Paragraphs order, into a new array;
                // changing that array does not change the document.
                Array.ForEach(Paragraphs, (c) => srLines.AddRange(c._lineList));
                return srLines.ToArray();
            }
        }

        /// <summary>
        /// Must run before any block is added to the page, because every later Add method attaches
        /// to _pages.Last(). No ParentPage is set here: the Page constructor already points it at
        /// the page itself.
        /// </summary>
        internal void AddPage(Page page)
        {
            var number = _recognitionTotals[typeof(Page)];
            _recognitionTotals[typeof(Page)] = number + 1;
            page.Number = number;
            _pages.Add(page);
        }

        /// <summary>
        /// Attaches to the most recently added page; if no page has been added yet, Last() throws
        /// InvalidOperationException.
        /// </summary>
        internal void AddBlock(Block block)
        {
            var number = _recognitionTotals[typeof(Block)];
            _recognitionTotals[typeof(Block)] = number + 1;
            block.Number = number;
            block.ParentPage = _pages.Last();
            _pages.Last()._blockList.Add(block);
        }

        /// <summary>
        /// Needs a page that already has at least one block. The paragraph goes under the last
        /// block of the last page and records both as its parents.
        /// </summary>
        internal void AddParagraph(Paragraph paragraph)
        {
            var number = _recognitionTotals[typeof(Paragraph)];
            _recognitionTotals[typeof(Paragraph)] = number + 1;
            paragraph.Number = number;
            paragraph.ParentPage = _pages.Last();
            paragraph.Block = _pages.Last()._blockList.Last();
            _pages.Last()._blockList.Last()._paragraphList.Add(paragraph);
        }

        /// <summary>
        /// Same pattern one level deeper. The line is linked to the last page, that page's last
        /// block and that block's last paragraph, so all three must already exist.
        /// </summary>
        internal void AddLine(Line line)
        {
            var number = _recognitionTotals[typeof(Line)];
            _recognitionTotals[typeof(Line)] = number + 1;
            line.Number = number;
            line.ParentPage = _pages.Last();
            line.Block = _pages.Last()._blockList.Last();
            line.Paragraph = _pages.Last()._blockList.Last()._paragraphList.Last();
            _pages.Last()._blockList.Last()._paragraphList.Last()._lineList.Add(line);
        }

        /// <summary>
        /// Words draw on their own counter, so a word's number is its position among all words in
        /// the document; the fifth word added is 5, whatever line it is on. A line must exist on
        /// the last paragraph.
        /// </summary>
        internal void AddWord(Word word)
        {
            var number = _recognitionTotals[typeof(Word)];
            _recognitionTotals[typeof(Word)] = number + 1;
            word.Number = number;
            word.ParentPage = _pages.Last();
            word.Block = _pages.Last()._blockList.Last();
            word.Paragraph = _pages.Last()._blockList.Last()._paragraphList.Last();
            word.Line = _pages.Last()._blockList.Last()._paragraphList.Last()._lineList.Last();
            _pages.Last()._blockList.Last()._paragraphList.Last()._lineList.Last()._wordList.Add(word);
        }

        /// <summary>
        /// Serializes this result to an indented JSON string
        /// </summary>
        public string ToJson()
        {
            // Parent links are JsonIgnore, so serializing never loops from a child back to its
            // parent; the tree is written top-down from Pages.
            return JsonConvert.SerializeObject(this, Formatting.Indented, Helper);
        }

        /// <summary>
        /// Reads a result from a JSON string and restores the links between its elements
        /// </summary>
        public static PdfDocument FromJson(string json)
        {
            // Throws ArgumentNullException before Json.NET is called.
            if (json == null)
            {
                throw new ArgumentNullException(nameof(json));
            }
            // Json.NET builds elements through their private or internal parameterless
            // constructors, which leave the parent links unset, so RestoreParents must run before
            // the result is used. If the JSON is the literal null, the result is null and is
            // returned as is.
            var document = JsonConvert.DeserializeObject<PdfDocument>(json, Helper);
            RestoreParents(document);
            return document;
        }

        /// <summary>
        /// Walks the tree once, top-down, and points each element at every ancestor. Barcodes and
        /// blocks get their page; characters get page, block, paragraph, line and word.
        /// Page.ParentPage is not set here because the Page constructor already set it to the page
        /// itself.
        /// </summary>
        private static void RestoreParents(PdfDocument document)
        {
            if (document == null)
            {
                return;
            }
            foreach (var page in document._pages)
            {
                // Barcodes may be absent from the JSON, which leaves the array null, so it is
                // checked. The child lists are JsonRequired and therefore present and non-null.
                if (page.Barcodes != null)
                {
                    var barcodes = page.Barcodes;
                    for (int i = 0; i < barcodes.Length; i++)
                    {
                        barcodes[i].ParentPage = page;
                    }
                }
                foreach (var block in page._blockList)
                {
                    block.ParentPage = page;
                    foreach (var paragraph in block._paragraphList)
                    {
                        paragraph.ParentPage = page;
                        paragraph.Block = block;
                        foreach (var line in paragraph._lineList)
                        {
                            line.ParentPage = page;
                            line.Block = block;
                            line.Paragraph = paragraph;
                            foreach (var word in line._wordList)
                            {
                                word.ParentPage = page;
                                word.Block = block;
                                word.Paragraph = paragraph;
                                word.Line = line;
                                foreach (var character in word._charList)
                                {
                                    character.ParentPage = page;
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

        /// <summary>
        /// Serialized, so the engine mode of the read survives a JSON round trip.
        /// </summary>
        [JsonProperty]
        public TesseractEngineMode EngineMode
        {
            get { return _ocrMode; }
            internal set { _ocrMode = value; }
        }
        #endregion

        /// <summary>
        /// A barcode found on a page
        /// </summary>
        public class Barcode : BaseRectangle
        {
            /// <summary>
            /// PageNumber is kept apart from ParentPage, so it is serialized while the parent link
            /// is not.
            /// </summary>
            private int _pageNumber;
            private string _text;
            private BarcodeEncoding _type;

            /// <summary>
            /// Used when building a result. The private JSON constructor below leaves ParentPage
            /// unset until RestoreParents fills it.
            /// </summary>
            internal Barcode(Page page)
            {
                ParentPage = page;
            }

            [JsonConstructor]
            private Barcode() { }

            [JsonProperty]
            public int PageNumber
            {
                get { return _pageNumber; }
                internal set { _pageNumber = value; }
            }

            /// <summary>
            /// The textual value of the given barcode
            /// </summary>
            [JsonProperty]
            public string Text
            {
                get { return _text; }
                internal set { _text = value; }
            }

            /// <summary>
            /// The type of barcode
            /// </summary>
            [JsonProperty]
            public BarcodeEncoding Type
            {
                get { return _type; }
                internal set { _type = value; }
            }

            /// <summary>
            /// Same value as Text under another name; JsonIgnore keeps it from being written twice.
            /// </summary>
            [JsonIgnore]
            public string Value
            {
                get { return Text; }
            }

            public override string ToString()
            {
                return Text;
            }
        }

        /// <summary>
        /// A block of text, contains a collection of paragraphs. Blocks are the direct children of a page.
        /// </summary>
        public class Block : BaseText
        {
            private string _blockType;

            internal Block(Page page)
            {
                _paragraphList = new List<Paragraph>();
                // Before the block is built, a process that is not licensed and requires
                // validation has its key checked. If the check fails, a LicensingException is
                // thrown and no block is created.
                if (!License.IsLicensed && License.IsValidationRequired)
                {
                    if (!LicenseValidator.Validate(License.GetLicenseKey(), "PRODUCT_ID", Assembly.GetExecutingAssembly()))
                    {
                        var exception = new LicensingException("A valid license key is required.");
                        IronOcrException.ThrowUnhandledException(exception);
                        EvtaLiaware.Diagnostics.PerformanceCounter.AddToStackTrace(exception, true);
                        throw exception;
                    }
                }
                ParentPage = page;
            }

            [JsonRequired]
            [JsonProperty("Paragraphs")]
            internal List<Paragraph> _paragraphList = new List<Paragraph>();

            [JsonConstructor]
            private Block() { }

            /// <summary>
            /// This and the other array properties build a new array on every call; adding to or
            /// clearing that array does not change the block.
            /// </summary>
            [JsonIgnore]
            public Paragraph[] Paragraphs
            {
                get { return _paragraphList.ToArray(); }
            }

            [JsonIgnore]
            public Line[] Lines
            {
                get
                {
                    var result = new List<Line>();
                    Array.ForEach(_paragraphList.ToArray(), (c) => result.AddRange(c._lineList));
                    return result.ToArray();
                }
            }

            [JsonIgnore]
            public Word[] Words
            {
                get
                {
                    var result = new List<Word>();
                    Array.ForEach(Lines, (c) => result.AddRange(c._wordList));
                    return result.ToArray();
                }
            }

            [JsonIgnore]
            public Character[] Characters
            {
                get
                {
                    var result = new List<Character>();
                    // Goes through Words, which goes through Lines, so each call rebuilds two
                    // intermediate arrays before this one.
                    Array.ForEach(Words, (c) => result.AddRange(c.Characters));
                    return result.ToArray();
                }
            }

            /// <summary>
            /// Document-wide number given by AddBlock, or the number read from JSON.
            /// </summary>
            [JsonIgnore]
            public int BlockNumber
            {
                get { return Number; }
            }

            [JsonProperty]
            public string BlockType
            {
                get { return _blockType; }
                internal set { _blockType = value; }
            }
        }

        /// <summary>
        /// A single recognised character, with the elements it belongs to and its alternative readings
        /// </summary>
        public class Character : BaseText
        {
            /// <summary>
            /// Links to ancestors, set when the tree is built or by RestoreParents, and not
            /// serialized.
            /// </summary>
            [JsonIgnore]
            public Block Block;
            [JsonIgnore]
            public Paragraph Paragraph;
            [JsonIgnore]
            public Line Line;
            /// <summary>
            /// The word to which the given character belongs
            /// </summary>
            [JsonIgnore]
            public Word Word;
            /// <summary>
            /// Alternative readings; null when none were available or reading them failed.
            /// </summary>
            private ConfusionItem[] _choices;

            internal Character(Page page)
            {
                ParentPage = page;
            }

            [JsonConstructor]
            private Character() { }

            /// <summary>
            /// A character has no font of its own; this reads its word's font. Word must be set,
            /// and the result is null when the word has no font.
            /// </summary>
            [JsonIgnore]
            public Font Font
            {
                get { return Word.Font; }
            }

            [JsonIgnore]
            public int CharacterNumber
            {
                get { return Number; }
            }

            [JsonProperty]
            public ConfusionItem[] Choices
            {
                get { return _choices; }
                internal set { _choices = value; }
            }

            public char ToChar()
            {
                // Returns only the first char of Text: null Text throws NullReferenceException and
                // empty Text throws IndexOutOfRangeException. For a character outside the Basic
                // Multilingual Plane, it returns only the high surrogate.
                return this.Text[0];
            }
        }

        /// <summary>
        /// An alternative reading of a character and its confidence
        /// </summary>
        public class ConfusionItem
        {
            [JsonProperty]
            public string Text;
            [JsonProperty]
            public double Confidence;

            /// <summary>
            /// Collects every choice the iterator offers for its current symbol. Returns null when
            /// there is no choice iterator or when anything throws, and in that case drops any
            /// items already read.
            /// </summary>
            internal static ConfusionItem[] FromIterator(ResultIterator iterator)
            {
                try
                {
                    var readInterval = iterator.GetChoiceIterator();
                    var results = new List<ConfusionItem>();

                    if (readInterval == null)
                        return null;

                    // The do-while records the choice the iterator starts on before Next advances,
                    // so a single choice still yields one item.
                    do
                    {
                        results.Add(new ConfusionItem
                        {
                            Confidence = readInterval.GetConfidence(),
                            Text = readInterval.GetText(),
                        });
                    }
                    while (readInterval.Next());

                    return results.ToArray();
                }
                catch
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// A Line of OCR simply contains a collection of words and their respective, x, y, width, height and text. A paragraph contains lines.
        /// </summary>
        public class Line : BaseText
        {
            /// <summary>
            /// Parent links, not serialized; RestoreParents sets them after FromJson.
            /// </summary>
            [JsonIgnore]
            public Block Block;
            [JsonIgnore]
            public Paragraph Paragraph;
            [JsonProperty]
            public double BaselineAngle;
            [JsonProperty]
            public double BaselineOffset;

            /// <summary>
            /// JsonRequired: a line in the JSON without a Words array makes deserialization fail.
            /// </summary>
            [JsonRequired]
            [JsonProperty("Words")]
            internal List<Word> _wordList = new List<Word>();

            internal Line(Page page)
            {
                ParentPage = page;
            }

            [JsonConstructor]
            private Line() { }

            [JsonIgnore]
            public Word[] Words
            {
                get { return _wordList.ToArray(); }
            }

            [JsonIgnore]
            public Character[] Characters
            {
                get
                {
                    var result = new List<Character>();
                    Array.ForEach(_wordList.ToArray(), (c) => result.AddRange(c.Characters));
                    return result.ToArray();
                }
            }

            [JsonIgnore]
            public int LineNumber
            {
                get { return Number; }
            }
        }

        /// <summary>
        /// The font details of a recognised word
        /// </summary>
        public class Font
        {
            private bool _isUnderlined;
            private bool _isBold;
            private bool _isItalic;
            private bool _isSerif;
            private bool _isSmallCaps;
            private bool _isFixedPitch;
            private bool _isFraktur;
            private string _fontString;
            private double _fontSizeDouble;

            /// <summary>
            /// Null attributes give a null font, so a word's Font, and with it Character.Font, can
            /// be null.
            /// </summary>
            internal static Font FromAttributes(WordFontAttributes attributes, Page page)
            {
                if (attributes != null)
                {
                    return new Font(attributes, page);
                }
                return null;
            }

            /// <summary>
            /// Expects non-null attributes; FromAttributes is the entry point that checks for null.
            /// </summary>
            internal Font(WordFontAttributes attributes, Page page)
            {
                IsBold = attributes.FontInfo.IsBold;
                IsItalic = attributes.FontInfo.IsItalic;
                IsSerif = attributes.FontInfo.IsSerif;
                IsSmallCaps = attributes.IsSmallCaps;
                IsFixedPitch = attributes.FontInfo.IsFixedPitch;
                IsFraktur = attributes.FontInfo.IsFraktur;
                FontName = attributes.FontInfo.Name;
                // Divides the point size by the page's ScaleFactor and rounds to two decimals.
                // ScaleFactor 2 with 24 points gives 12. ScaleFactor 3 with 10 points gives
                // 3.3333…, which times 100 is 333.33, rounds to 333, and becomes 3.33. Math.Round
                // rounds halves to even here.
                FontSize = Math.Round(attributes.PointSize / page.ScaleFactor * 100) / 100;
                IsUnderlined = attributes.IsUnderlined;
            }

            [JsonConstructor]
            private Font() { }

            [JsonProperty]
            public bool IsUnderlined
            {
                get { return _isUnderlined; }
                internal set { _isUnderlined = value; }
            }

            [JsonProperty]
            public bool IsBold
            {
                get { return _isBold; }
                internal set { _isBold = value; }
            }

            [JsonProperty]
            public bool IsItalic
            {
                get { return _isItalic; }
                internal set { _isItalic = value; }
            }

            [JsonProperty]
            public bool IsSerif
            {
                get { return _isSerif; }
                internal set { _isSerif = value; }
            }

            [JsonProperty]
            public bool IsSmallCaps
            {
                get { return _isSmallCaps; }
                internal set { _isSmallCaps = value; }
            }

            [JsonProperty]
            public bool IsFixedPitch
            {
                get { return _isFixedPitch; }
                internal set { _isFixedPitch = value; }
            }

            [JsonProperty]
            public bool IsFraktur
            {
                get { return _isFraktur; }
                internal set { _isFraktur = value; }
            }

            [JsonProperty]
            public string FontName
            {
                get { return _fontString; }
                internal set { _fontString = value; }
            }

            [JsonProperty]
            public double FontSize
            {
                get { return _fontSizeDouble; }
                internal set { _fontSizeDouble = value; }
            }
        }

        /// <summary>
        /// The base of every recognised element: the x, y, width and height of its area on the page.
        /// </summary>
        public abstract class BaseRectangle
        {
            /// <summary>
            /// Not serialized. Page points it at itself, and other elements get it when built or
            /// from RestoreParents. GetBlockBitmap needs it set.
            /// </summary>
            [JsonIgnore]
            internal Page ParentPage;

            private Rectangle _recObj;

            /// <summary>
            /// Creates a bitmap of this element's area, from the preprocessed image cache.
            /// </summary>
            public Bitmap GetBlockBitmap(PreProcessedImageCache preprocessedImageInfo)
            {
                // Page numbers start at 1, so Number - 1 is the index of the page's image in the
                // cache; page 3 uses image 2. The cache has to list its images in page order.
                Bitmap bitmapToClone = preprocessedImageInfo.PreProcessedImages.ToArray()[ParentPage.Number - 1].GetBitmap();
                try
                {
                    // The clone is a new bitmap that the caller must dispose. The source is
                    // disposed in finally whether the clone succeeds or throws. Clone fails if
                    // Rectangle does not lie inside the image.
                    return bitmapToClone.Clone(Rectangle, bitmapToClone.PixelFormat);
                }
                finally
                {                
                    if (bitmapToClone != null)
                    {
                        bitmapToClone.Dispose();
                    }
                }
            }

            /// <summary>
            /// Width, Height, X and Y all read Rectangle and are ignored in JSON, since Rectangle
            /// itself is serialized.
            /// </summary>
            [JsonIgnore]
            public int Width { get { return Rectangle.Width; } }

            [JsonIgnore]
            public int Height { get { return Rectangle.Height; } }

            [JsonIgnore]
            public int X { get { return Rectangle.X; } }

            [JsonIgnore]
            public int Y { get { return Rectangle.Y; } }

            /// <summary>
            /// Returns the x, y, width, and height of each recognised block
            /// </summary>
            [JsonProperty]
            public Rectangle Rectangle
            {
                get { return _recObj; }
                internal set { _recObj = value; }
            }
        }

        /// <summary>
        /// A recognised element with text, orientation and confidence, on top of the x, y, width and height of a rectangle
        /// </summary>
        public abstract class BaseText : BaseRectangle
        {
            private TextOrientation _oriObj;
            private string _textString;
            private double _confDouble;
            /// <summary>
            /// Set by the Add methods from the document counters and serialized, so numbers survive
            /// a JSON round trip. It stays 0 until an Add method sets it.
            /// </summary>
            [JsonProperty("Number")]
            internal int Number;

            [JsonProperty]
            public TextOrientation Orientation
            {
                get { return _oriObj; }
                internal set { _oriObj = value; }
            }

            [JsonProperty]
            public string Text
            {
                get { return _textString; }
                internal set { _textString = value; }
            }

            /// <summary>
            /// Virtual so that Page can compute its value from its words instead of this stored
            /// value.
            /// </summary>
            [JsonProperty]
            public virtual double Confidence
            {
                get { return _confDouble; }
                internal set { _confDouble = value; }
            }

            public override string ToString()
            {
                // May return null when no text was set.
                return Text;
            }
        }

        /// <summary>
        /// A page of the result. A page contains blocks and the barcodes found on it.
        /// </summary>
        public partial class Page : BaseText
        {
            private Barcode[] _barcodes;
            [JsonProperty]
            public string Source;
            /// <summary>
            /// Defaults to 1 and divides font point sizes in Font. Serialized despite being
            /// internal, because of JsonProperty.
            /// </summary>
            [JsonProperty]
            internal double ScaleFactor = 1;
            [JsonProperty("Blocks")]
            [JsonRequired]
            internal List<Block> _blockList = new List<Block>();

            /// <summary>
            /// Json.NET also uses this constructor through Helper, so ParentPage points at the page
            /// itself after both building and deserializing.
            /// </summary>
            internal Page()
            {
                ParentPage = this;
            }

            [JsonProperty]
            public Barcode[] Barcodes
            {
                get { return _barcodes; }
                internal set { _barcodes = value; }
            }

            [JsonIgnore]
            public int NumberOfBarcodes
            {
                // Barcodes is null until it is set; until then this throws NullReferenceException.
                get { return Barcodes.Length; }
            }

            [JsonIgnore]
            public int PageNumber
            {
                get { return Number; }
            }

            [JsonIgnore]
            public override double Confidence
            {
                get
                {
                    try
                    {
                        // On a page with no words, Average throws InvalidOperationException and
                        // the page reports 0; the catch also turns any other failure into 0.
                        return Words.Average(w => w.Confidence);
                    }
                    catch
                    {
                        return 0;
                    }
                }
            }

            internal Rectangle Recalculateromain(Rectangle _smallBoundsRec)
            {
                // Returns a rectangle with the same X, Y, Width and Height as its argument.
                return new Rectangle(_smallBoundsRec.X, _smallBoundsRec.Y, _smallBoundsRec.Width, _smallBoundsRec.Height);
            }

            [JsonIgnore]
            public Block[] Blocks
            {
                get { return _blockList.ToArray(); }
            }

            [JsonIgnore]
            public Paragraph[] Paragraphs
            {
                get
                {
                    var result = new List<Paragraph>();
                    // Flattens in block order, then paragraph order within each block.
                    _blockList.ForEach((c) => result.AddRange(c._paragraphList));
                    return result.ToArray();
                }
            }

            [JsonIgnore]
            public Line[] Lines
            {
                get
                {
                    var result = new List<Line>();
                    Array.ForEach(Paragraphs, (c) => result.AddRange(c._lineList));
                    return result.ToArray();
                }
            }
        }

        /// <summary>
        /// The paragraph is a child of a block and owns lines, which in turn own words.
        /// </summary>
        public class Paragraph : BaseText
        {
            /// <summary>
            /// Parent link, not serialized; set when the tree is built or by RestoreParents.
            /// </summary>
            [JsonIgnore]
            public Block Block;

            [JsonRequired]
            [JsonProperty("Lines")]
            internal List<Line> _lineList = new List<Line>();

            internal Paragraph(Page page)
            {
                ParentPage = page;
            }

            [JsonConstructor]
            private Paragraph() { }

            [JsonIgnore]
            public Line[] Lines
            {
                get
                {
                    return _lineList.ToArray();
                }
            }

            [JsonIgnore]
            public Word[] Words
            {
                get
                {
                    var result = new List<Word>();
                    // Copies the line list first, then gathers each line's words in order.
                    Array.ForEach(_lineList.ToArray(), (c) => result.AddRange(c._wordList));
                    return result.ToArray();
                }
            }

            [JsonIgnore]
            public int ParagraphNumber
            {
                get { return Number; }
            }
        }

        /// <summary>
        /// A word contains its recognised characters and font. Every word gets a number.
        /// </summary>
        public class Word : BaseText
        {
            /// <summary>
            /// Ancestor links, not serialized; RestoreParents sets all three along with ParentPage.
            /// </summary>
            [JsonIgnore]
            public Block Block;
            [JsonIgnore]
            public Paragraph Paragraph;
            /// <summary>
            /// The line to which the given word belongs
            /// </summary>
            [JsonIgnore]
            public Line Line;
            private Font _font;

            /// <summary>
            /// JsonRequired: a word in the JSON without a Characters array makes deserialization
            /// fail.
            /// </summary>
            [JsonProperty("Characters")]
            [JsonRequired]
            internal List<Character> _charList = new List<Character>();

            internal Word(Page page)
            {
                ParentPage = page;
            }

            [JsonConstructor]
            private Word() { }

            [JsonIgnore]
            public Character[] Characters
            {
                get { return _charList.ToArray(); }
            }

            [JsonIgnore]
            public int WordNumber
            {
                get { return Number; }
            }

            /// <summary>
            /// Serialized with the word; null when no font attributes were available.
            /// </summary>
            [JsonProperty]
            public Font Font
            {
                get { return _font; }
                internal set { _font = value; }
            }
        }

        internal static class BarcodeEncodings
        {
            /// <summary>
            /// Translates ZXing's BarcodeFormat into this file's BarcodeEncoding.
            /// </summary>
            internal static BarcodeEncoding GetBarcodeEncoding(BarcodeFormat format)
            {
                switch (format)
                {
                    case BarcodeFormat.AZTEC:
                        return BarcodeEncoding.Aztec;
                    case BarcodeFormat.CODABAR:
                        return BarcodeEncoding.CodaBar;
                    case BarcodeFormat.CODE_128:
                        return BarcodeEncoding.Code128;
                    case BarcodeFormat.CODE_39:
                        return BarcodeEncoding.Code39;
                    case BarcodeFormat.CODE_93:
                        return BarcodeEncoding.Code93;
                    case BarcodeFormat.DATA_MATRIX:
                        return BarcodeEncoding.DataMatrix;
                    case BarcodeFormat.EAN_13:
                        return BarcodeEncoding.EAN13;
                    case BarcodeFormat.EAN_8:
                        return BarcodeEncoding.EAN8;
                    case BarcodeFormat.ITF:
                        return BarcodeEncoding.ITF;
                    case BarcodeFormat.MAXICODE:
                        return BarcodeEncoding.MaxiCode;
                    case BarcodeFormat.PDF_417:
                        return BarcodeEncoding.PDF417;
                    case BarcodeFormat.QR_CODE:
                        return BarcodeEncoding.QRCode;
                    case BarcodeFormat.RSS_14:
                        return BarcodeEncoding.RSS14;
                    case BarcodeFormat.RSS_EXPANDED:
                        return BarcodeEncoding.RSSExpanded;
                    case BarcodeFormat.UPC_A:
                        return BarcodeEncoding.UPCA;
                    case BarcodeFormat.UPC_E:
                        return BarcodeEncoding.UPCE;
                    case BarcodeFormat.UPC_EAN_EXTENSION:
                        return BarcodeEncoding.UPCE;
                    case BarcodeFormat.MSI:
                        return BarcodeEncoding.MSI;
                    case BarcodeFormat.PLESSEY:
                        return BarcodeEncoding.Plessey;
                    case BarcodeFormat.IMB:
                        return BarcodeEncoding.IntelligentMail;
                    case BarcodeFormat.PHARMA_CODE:
                        return BarcodeEncoding.PharmaCode;
                    // Any format without its own case here yields Unknown.
                    default:
                        return BarcodeEncoding.Unknown;
                }
            }
        }

        /// <summary>
        /// Json.NET writes enums as these integers by default and Helper adds no string converter,
        /// so renumbering a member changes what the JSON means.
        /// </summary>
        public enum TextOrientation
        {
            LeftToRight = 0,
            RightToLeft = 1,
            TopToBottom = 2,
        }

        /// <summary>
        /// Each named encoding is a distinct power of two, from 4 up to 2097152, with Unknown as 0;
        /// as with TextOrientation, the JSON stores these numbers.
        /// </summary>
        public enum BarcodeEncoding
        {
            CodaBar = 4,
            Code39 = 8,
            Code93 = 16,
            Code128 = 32,
            EAN8 = 64,
            EAN13 = 128,
            ITF = 256,
            UPCA = 512,
            UPCE = 1024,
            MSI = 2048,
            Plessey = 4096,
            RSSExpanded = 8192,
            RSS14 = 16384,
            PDF417 = 32768,
            Aztec = 65536,
            DataMatrix = 131072,
            MaxiCode = 262144,
            QRCode = 524288,
            IntelligentMail = 1048576,
            PharmaCode = 2097152,
            Unknown = 0,
        }
    }
}
