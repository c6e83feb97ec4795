/*
 * Runs the native reader behind OcrInternalsClient on the pages of an OCR input and turns its flat
 * output into photo, license plate, passport or table-aware document results. Each Read* method
 * sets RecognizeMode first, because Read and BuildWords branch on it. Read renders the pages with
 * GetPageImages, calls the native reader, decodes the parallel text, coordinate and confidence
 * arrays into words with BuildWords, and joins them with BuildResult. The document path instead
 * finds table outlines with DetectTableOutlines and reads with PaddleReadTableNew. MapTables then
 * moves the words that fall inside table cells into TableInfo cells and leaves the rest as regions
 * without outlines. The character filters, language and models come from an IronTesseract when the
 * constructor is given one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using IronOcr;
using IronOcr.Extension.AdvancedScan;
using EvtaLiaware.Drawing;
using SixLabors.ImageSharp.Processing;

namespace Iron.Ocr.Extensions {
    internal partial class sdrtph
    {
        string WhiteListCharacters {
            get {
                return whiteListCharacters;
            }
            set {
                whiteListCharacters = value;
            }
        }

        string BlackListCharacters {
            get {
                return blackListCharacters;
            }
            set {
                blackListCharacters = value;
            }
        }

        OcrLanguage Language {
            get {
                return language;
            }
            set {
                language = value;
            }
        }

        List<object> LanguageModels {
            get {
                return languageModels;
            }
            set {
                languageModels = value;
            }
        }

        /// <summary>
        /// Each Read* method assigns this before reading. Read checks it for the passport language
        /// rule, and BuildWords uses it for the license plate length filter and to choose between
        /// horizontal and vertical sorting.
        /// </summary>
        vbsibl RecognizeMode {
            get {
                return recognizeMode;
            }
            set {
                recognizeMode = value;
            }
        }

        /// <summary>
        /// Only Arm64 makes this true. X86 and X64 fail the outer test and return false, and any
        /// other architecture reaches the inner comparison, which is false for everything but
        /// Arm64. Both constructors throw when it is true.
        /// </summary>
        bool IsArchitectureUnsupported {
            get {
                if (RuntimeInformation.OSArchitecture != Architecture.X86 && RuntimeInformation.OSArchitecture != Architecture.X64) {
                    return RuntimeInformation.OSArchitecture == Architecture.Arm64;
                }

                return false;
            }
        }

        string whiteListCharacters;
        string blackListCharacters;
        OcrLanguage language;
        List<object> languageModels;
        vbsibl recognizeMode;
        string text = "";
        public const char PassportDocumentCode = 'P';
        public const char MrzFiller = '<';
        public const int MrzLineCount = 2;
        public const int MrzLineLength = 44;
        /// <summary>
        /// Equals MrzLineCount times MrzLineLength: 2 × 44 = 88.
        /// </summary>
        public const int MrzLength = 88;
        public const int DocumentCodeStart = 0;
        public const int CountryStart = 2;
        /// <summary>
        /// CountryStart and CountryEnd are three apart, as are NationalityStart and NationalityEnd
        /// (10 to 13).
        /// </summary>
        public const int CountryEnd = 5;
        public const int NameStart = 5;
        public const int NumberStart = 0;
        public const int NumberEnd = 9;
        public const int NationalityStart = 10;
        public const int NationalityEnd = 13;
        public const int DateLength = 6;
        public const float ConfidenceThreshold = 0.7f;
        /// <summary>
        /// Maps full-width Latin letters and digits, plus the Arabic-Indic digits listed, to their
        /// ASCII counterparts. A character with no key is not covered by this table.
        /// </summary>
        private static readonly Dictionary<char, char> FullWidthCharacterMap = new Dictionary<char, char>()
        {
            {
                'Ａ',
                'A'
            },

            {
                'Ｂ',
                'B'
            },

            {
                'Ｃ',
                'C'
            },

            {
                'Ｄ',
                'D'
            },

            {
                'Ｅ',
                'E'
            },

            {
                'Ｆ',
                'F'
            },

            {
                'Ｇ',
                'G'
            },

            {
                'Ｈ',
                'H'
            },

            {
                'Ｉ',
                'I'
            },

            {
                'Ｊ',
                'J'
            },

            {
                'Ｋ',
                'K'
            },

            {
                'Ｌ',
                'L'
            },

            {
                'Ｍ',
                'M'
            },

            {
                'Ｎ',
                'N'
            },

            {
                'Ｏ',
                'O'
            },

            {
                'Ｐ',
                'P'
            },

            {
                'Ｑ',
                'Q'
            },

            {
                'Ｒ',
                'R'
            },

            {
                'Ｓ',
                'S'
            },

            {
                'Ｔ',
                'T'
            },

            {
                'Ｕ',
                'U'
            },

            {
                'Ｖ',
                'V'
            },

            {
                'Ｗ',
                'W'
            },

            {
                'Ｘ',
                'X'
            },

            {
                'Ｙ',
                'Y'
            },

            {
                'Ｚ',
                'Z'
            },

            {
                'ａ',
                'a'
            },

            {
                'ｂ',
                'b'
            },

            {
                'ｃ',
                'c'
            },

            {
                'ｄ',
                'd'
            },

            {
                'ｅ',
                'e'
            },

            {
                'ｆ',
                'f'
            },

            {
                'ｇ',
                'g'
            },

            {
                'ｈ',
                'h'
            },

            {
                'ｉ',
                'i'
            },

            {
                'ｊ',
                'j'
            },

            {
                'ｋ',
                'k'
            },

            {
                'ｌ',
                'l'
            },

            {
                'ｍ',
                'm'
            },

            {
                'ｎ',
                'n'
            },

            {
                'ｏ',
                'o'
            },

            {
                'ｐ',
                'p'
            },

            {
                'ｑ',
                'q'
            },

            {
                'ｒ',
                'r'
            },

            {
                'ｓ',
                's'
            },

            {
                'ｔ',
                't'
            },

            {
                'ｕ',
                'u'
            },

            {
                'ｖ',
                'v'
            },

            {
                'ｗ',
                'w'
            },

            {
                'ｘ',
                'x'
            },

            {
                'ｙ',
                'y'
            },

            {
                'ｚ',
                'z'
            },

            {
                '０',
                '0'
            },

            {
                '１',
                '1'
            },

            {
                '２',
                '2'
            },

            {
                '３',
                '3'
            },

            {
                '４',
                '4'
            },

            {
                '５',
                '5'
            },

            {
                '６',
                '6'
            },

            {
                '７',
                '7'
            },

            {
                '８',
                '8'
            },

            {
                '９',
                '9'
            },

            {
                '٠',
                '0'
            },

            {
                '١',
                '1'
            },

            {
                '٢',
                '2'
            },

            {
                '٣',
                '3'
            },

            {
                '٤',
                '4'
            },

            {
                '٥',
                '5'
            },

            {
                '٦',
                '6'
            },

            {
                '٧',
                '7'
            }
        };
        /// <summary>
        /// Folds dash variants, several bracket forms, angle-bracket variants and a colon-like
        /// symbol onto '-', '&lt;', '&gt;' and ':'. The '&lt;' target is the same character as
        /// MrzFiller.
        /// </summary>
        private static readonly Dictionary<char, char> PunctuationCharacterMap = new Dictionary<char, char>()
        {
            {
                '‐',
                '-'
            },

            {
                '‑',
                '-'
            },

            {
                '‒',
                '-'
            },

            {
                '–',
                '-'
            },

            {
                '—',
                '-'
            },

            {
                '﹘',
                '-'
            },

            {
                '﹣',
                '-'
            },

            {
                '－',
                '-'
            },

            {
                '﹙',
                '-'
            },

            {
                '﹚',
                '-'
            },

            {
                '⟮',
                '-'
            },

            {
                '⟯',
                '-'
            },

            {
                '﹛',
                '-'
            },

            {
                '﹜',
                '-'
            },

            {
                '＜',
                '<'
            },

            {
                '〈',
                '<'
            },

            {
                '〈',
                '<'
            },

            {
                '《',
                '<'
            },

            {
                '❬',
                '<'
            },

            {
                '❰',
                '<'
            },

            {
                '⟨',
                '<'
            },

            {
                '⟪',
                '<'
            },

            {
                '＞',
                '>'
            },

            {
                '〉',
                '>'
            },

            {
                '〉',
                '>'
            },

            {
                '》',
                '>'
            },

            {
                '❭',
                '>'
            },

            {
                '❱',
                '>'
            },

            {
                '⟩',
                '>'
            },

            {
                '⟫',
                '>'
            },

            {
                '˂',
                '<'
            },

            {
                '˃',
                '>'
            },

            {
                '∷',
                ':'
            }
        };

        /// <summary>
        /// The architecture check is the only work done here, so the whitelist, the blacklist and
        /// the model list stay null until something assigns them.
        /// </summary>
        internal sdrtph() {
            if (IsArchitectureUnsupported) {
                throw new ExtensionAdvancedScanException(sdruhm.aaxlid(4878));
            }
        }

        /// <summary>
        /// Copies the whitelist, blacklist, language and xwctxe models from the given engine after
        /// the architecture check passes.
        /// </summary>
        internal sdrtph(IronTesseract tesseract) {
            if (IsArchitectureUnsupported) {
                throw new ExtensionAdvancedScanException(sdruhm.aaxlid(7407));
            }

            WhiteListCharacters = tesseract.Configuration.WhiteListCharacters;
            BlackListCharacters = tesseract.Configuration.BlackListCharacters;
            Language = tesseract.Language;
            LanguageModels = tesseract.xwctxe;
        }

        /// <summary>
        /// Reads in vbsibm mode and gives the OcrPhotoResult the full text plus, for each word in
        /// BuildWords order, its text, its box, its confidence and its kgqoch value.
        /// </summary>
        internal OcrPhotoResult ReadPhoto(OcrInputBase input) {
            RecognizeMode = vbsibl.vbsibm;
            Read(input, out var result);
            if (result.mbuvvl.Select(word => word.kgqoch) == null) {
                return new OcrPhotoResult(result.mbuvvk, result.mbuvvl.Select(word => word.kgqoce).ToList(), result.mbuvvl.Select(word => word.kgqocf).ToList(), result.mbuvvl.Select(word => word.kgqocg).ToList());
            }

            return new OcrPhotoResult(result.mbuvvk, result.mbuvvl.Select(word => word.kgqoce).ToList(), result.mbuvvl.Select(word => word.kgqocf).ToList(), result.mbuvvl.Select(word => word.kgqocg).ToList(), result.mbuvvl.Select(word => word.kgqoch).ToList());
        }

        /// <summary>
        /// Reads in vbsibn mode, where BuildWords leaves out words shorter than 8 characters unless
        /// they open a new line. The plate confidence is the mean of the kept word scores, and with
        /// no words Enumerable.Average throws InvalidOperationException.
        /// </summary>
        internal OcrLicensePlateResult ReadLicensePlate(OcrInputBase input) {
            RecognizeMode = vbsibl.vbsibn;
            Read(input, out var result);
            return new OcrLicensePlateResult(result.mbuvvk, result.mbuvvl.Select(word => word.kgqocf).ToList(), result.mbuvvl.Average(word => word.kgqocg));
        }

        /// <summary>
        /// Read rejects this mode unless the first language is eng. Word texts and scores, in
        /// BuildWords order, go to flkfli to form lines, and flkflh builds the PassportInfo from
        /// those lines. The result confidence is the mean over all words.
        /// </summary>
        internal OcrPassportResult ReadPassport(OcrInputBase input) {
            RecognizeMode = vbsibl.vbsibq;
            Read(input, out var result);
            List<string> lines = flkfli(result.mbuvvl.Select(word => word.kgqoce).ToList(), result.mbuvvl.Select(word => word.kgqocg).ToList());
            PassportInfo passportInfo = flkflh(lines);
            return new OcrPassportResult(result.mbuvvk, result.mbuvvl.Average(word => word.kgqocg), passportInfo);
        }

        internal OcrDocAdvancedResult ReadDocumentAdvanced(OcrInputBase input) {
            RecognizeMode = vbsibl.vbsibs;
            List<AnyBitmap> images = GetPageImages(input);
            List<string> languages = flkflg(LanguageModels);
            // Uses the same images list that the table read gets, because DetectTableOutlines
            // measures table i against images[i].
            List<int> outlines = DetectTableOutlines(images, out var tableCells);
            // outlines is null when the outline call returned no data, and tableCells is then
            // empty.
            OcrInternalsClient.Instance.PaddleReadTableNew(images, outlines, languages, WhiteListCharacters, BlackListCharacters, out List<string> texts, out int[] coordinates, out float[] confidences);
            var words = BuildWords(texts, coordinates.ToList(), confidences.ToList());
            vbsibk result = BuildResult(words);
            // Taken before MapTables, which removes from result.mbuvvl each word it places in a
            // cell, so the mean covers every word read. It throws when no words were read.
            float confidence = result.mbuvvl.Average(word => word.kgqocg);
            MapTables(tableCells, result, out var tables, out var regions);
            return new OcrDocAdvancedResult(result.mbuvvk, confidence, new Tables(tables), regions);
        }

        /// <summary>
        /// values holds 14 ints per detected cell: elements 0, 1, 4 and 6 build its rectangle and
        /// element 8 is its table id. Consecutive cells with the same id form one table. For
        /// example, ids 0, 0, 1, 1 give two tables of two cells each.
        /// </summary>
        internal List<int> DetectTableOutlines(List<AnyBitmap> images, out List<sdrtpi> tableCells) {
            var outlines = new List<int>();
            tableCells = new List<sdrtpi>();
            OcrInternalsClient.Instance.GetTableOutlineBoundingRect(images, out int[] values);
            if (values != null) {
                var tables = new List<List<Rectangle>>();
                var cells = new List<Rectangle>();
                var tableId = 0;
                for (var index = 0; index < values.Length; index += 14) {
                    var cell = new Rectangle(values[index], values[index + 1], values[index + 4], values[index + 6]);
                    if (tableId == values[index + 8]) {
                        cells.Add(cell);
                    } else {
                        tables.Add(new List<Rectangle>(cells));
                        tableId = values[index + 8];
                        cells.Clear();
                        cells.Add(cell);
                    }
                }

                // Closes the last run, because the loop only closes a run when the id changes.
                if (values.Count() > 0) {
                    tables.Add(new List<Rectangle>(cells));
                    cells.Clear();
                }

                // Table i takes its page size from images[i], so there must be at least as many
                // images as tables.
                for (var i = 0; i < tables.Count; i++) {
                    var boundingBoxes = new List<Rectangle>();
                    var columns = flkfkr(tables[i]);
                    foreach (var column in columns) {
                        var columnCells = new List<Rectangle>();
                        foreach (var columnCell in column) {
                            columnCells.Add(columnCell);
                        }

                        // Every sdrtpi of this table gets the same boundingBoxes list. The list is
                        // still empty at this point and is filled from flkfku after the loop. The
                        // table number passed is 1-based.
                        var tableCell = new sdrtpi(columnCells, flkfkt(column), boundingBoxes, i + 1);
                        tableCells.Add(tableCell);
                    }

                    boundingBoxes.AddRange(flkfku(columns, images[i].Width, images[i].Height));
                    // Each box adds five ints: Left, Top, Width, Height and the 1-based table
                    // number. Three boxes therefore add 15 entries.
                    foreach (var box in boundingBoxes) {
                        outlines.Add(box.Left);
                        outlines.Add(box.Top);
                        outlines.Add(box.Width);
                        outlines.Add(box.Height);
                        outlines.Add(i + 1);
                    }
                }

                return outlines;
            }

            // A null result from the native call gives null outlines and an empty tableCells.
            return null;
        }

        /// <summary>
        /// Renders each page in input order through fbugez, so image indexes match page indexes.
        /// When the page has a ContentArea, the image is mutated in place with state.pnqqmk, which
        /// holds that page, before the cast to AnyBitmap.
        /// </summary>
        List<AnyBitmap> GetPageImages(OcrInputBase input) {
            IEnumerable<OcrInputPage> pages = input.GetPages();
            var images = new List<AnyBitmap>();
            foreach (var page in pages) {
                var state = new vbsibo();
                state.ycshou = page;
                var image = state.ycshou.fbugez();
                if (state.ycshou.ContentArea != null) {
                    image.Mutate(state.pnqqmk);
                }

                images.Add((AnyBitmap)image);
            }

            return images;
        }

        /// <summary>
        /// RecognizeMode must already be set. It picks the language rule here and the filtering and
        /// sorting in BuildWords, and it goes to the native reader as its integer value.
        /// </summary>
        void Read(OcrInputBase input, out vbsibk result) {
            List<AnyBitmap> images = GetPageImages(input);
            List<string> languages = flkflg(LanguageModels);
            // Because of short-circuit evaluation, languages[0] is read only in passport mode, and
            // an empty list there throws ArgumentOutOfRangeException.
            if (RecognizeMode == vbsibl.vbsibq && languages[0] != "eng") {
                throw new ExtensionAdvancedScanException(sdruhm.aaxlid(7773));
            }

            // texts, coordinates and confidences come back as parallel arrays indexed by word, and
            // BuildWords decodes them.
            OcrInternalsClient.Instance.PaddleRead(images, languages, WhiteListCharacters, BlackListCharacters, (int)RecognizeMode, out List<string> texts, out int[] coordinates, out float[] confidences);
            var words = BuildWords(texts, coordinates.ToList(), confidences.ToList());
            result = BuildResult(words);
        }

        List<vbsibj> BuildWords(List<string> texts, List<int> coordinates, List<float> confidences) {
            var state = new vbsibp();
            var words = new List<vbsibj>();
            state.eeobvn = new List<Rectangle>();
            for (var index = 0; index < coordinates.Count; index += 8) {
                var box = new Rectangle(coordinates[index], coordinates[index + 1], coordinates[index + 4], coordinates[index + 6]);
                state.eeobvn.Add(box);
            }

            var line = 1;
            var lineWords = new List<vbsibj>();
            state.eeobvo = 0;
            // Expects words grouped by line in rising order. A word whose index differs from the
            // current line flushes the gathered line, sorted, and starts the next line with that
            // word. That first word skips both filters below.
            while (state.eeobvo < confidences.Count) {
                var lineIndex = (int)Math.Floor(confidences[state.eeobvo]);
                if (line == lineIndex + 1) {
                    // A word joins the current line only if no word already gathered satisfies
                    // state.insawx, which reads the box list and the current index from state.
                    if (lineWords.Where(state.insawx).ToList().Count <= 0) {
                        var word = new vbsibj(texts[state.eeobvo], state.eeobvn[state.eeobvo], confidences[state.eeobvo] - lineIndex, line);
                        // In vbsibn mode, words under 8 characters are dropped from a line they do
                        // not start. For example, a 5-character second word is skipped.
                        if (RecognizeMode != vbsibl.vbsibn || texts[state.eeobvo].Length >= 8) {
                            lineWords.Add(word);
                        }
                    }
                } else {
                    // Document mode orders a line with SortHorizontally, and every other mode uses
                    // SortVertically.
                    if (RecognizeMode == vbsibl.vbsibs) {
                        words.AddRange(SortHorizontally(lineWords));
                    } else {
                        words.AddRange(SortVertically(lineWords));
                    }

                    lineWords.Clear();
                    line++;
                    var word = new vbsibj(texts[state.eeobvo], state.eeobvn[state.eeobvo], confidences[state.eeobvo] - lineIndex, line);
                    lineWords.Add(word);
                }

                state.eeobvo++;
            }

            // Flushes the final line, since no line change follows it inside the loop.
            if (lineWords.Count > 0) {
                if (RecognizeMode == vbsibl.vbsibs) {
                    words.AddRange(SortHorizontally(lineWords));
                } else {
                    words.AddRange(SortVertically(lineWords));
                }

                lineWords.Clear();
            }

            return words;
        }

        /// <summary>
        /// Sorts by top edge first and by left edge only on equal tops. Two boxes on one visual row
        /// whose tops differ by a pixel therefore sort by top, not by x.
        /// </summary>
        List<vbsibj> SortVertically(List<vbsibj> words) {
            return words.OrderBy(word => word.kgqocf.Top).ThenBy(word => word.kgqocf.Left).ToList();
        }

        /// <summary>
        /// Orders by left edge then top, groups with the key state.crpvun, and orders the groups by
        /// the largest Top in each. GroupBy keeps first-appearance order inside a group and OrderBy
        /// is stable, so each group stays left to right when flattened.
        /// </summary>
        List<vbsibj> SortHorizontally(List<vbsibj> words) {
            var state = new vbsibq();
            state.bxyjql = words;
            return state.bxyjql.OrderBy(word => word.kgqocf.Left).ThenBy(word => word.kgqocf.Top).GroupBy(state.crpvun).OrderBy(group => group.Max(word => word.kgqocf.Top)).SelectMany(group => group).ToList();
        }

        /// <summary>
        /// Joins word texts with single spaces in list order. An empty list gives an empty string,
        /// and the space is left out only after the element that words.Last() returns.
        /// </summary>
        vbsibk BuildResult(List<vbsibj> words) {
            var text = "";
            foreach (var word in words) {
                text = text + word.kgqoce;
                if (word != words.Last()) {
                    text = text + " ";
                }
            }

            return new vbsibk(text, words);
        }

        /// <summary>
        /// Each sdrtpi becomes one TableInfo. For every cell rectangle in wpptac, the words
        /// accepted by cellState.anghnd are joined in result order into the cell text and removed
        /// from result.mbuvvl. cellState.anghnd sees the rectangle and the table state, and the
        /// removal means a word lands in at most one cell.
        /// </summary>
        void MapTables(List<sdrtpi> tableCells, vbsibk result, out List<TableInfo> tables, out List<NoOutlineRegion> regions) {
            var state = new vbsibs();
            state.iooqaj = new List<CellInfo>();
            var cellConfidences = new List<float>();
            tables = new List<TableInfo>();
            regions = new List<NoOutlineRegion>();
            foreach (var tableCell in tableCells) {
                var tableState = new vbsibt();
                tableState.upjfuw = tableCell;
                foreach (var rect in tableState.upjfuw.wpptac) {
                    var cellState = new vbsibu();
                    cellState.mcitgg = tableState;
                    cellState.mcitgf = rect;
                    var cellWords = result.mbuvvl.Where(cellState.anghnd).ToList();
                    if (cellWords != null) {
                        var confidence = 4f;
                        var cellText = "";
                        var count = 0;
                        foreach (var word in cellWords) {
                            // The position is looked up again for each word because every RemoveAt
                            // shifts the words after it.
                            var position = result.mbuvvl.IndexOf(word);
                            confidence += result.mbuvvl[position].kgqocg;
                            cellText += result.mbuvvl[position].kgqoce;
                            if (word != cellWords.Last()) {
                                cellText += " ";
                            }

                            count++;
                            result.mbuvvl.RemoveAt(position);
                        }

                        // A rectangle that no word falls into still gets a CellInfo, with empty
                        // text.
                        var cell = new CellInfo(cellState.mcitgf, cellText);
                        state.iooqaj.Add(cell);
                        cellConfidences.Add(confidence / count);
                    }
                }

                // Cells are sorted by top then left, grouped by state.svvgwv, and the groups
                // ordered by their largest Bottom. ordered is its own list, so clearing
                // state.iooqaj afterwards lets the next sdrtpi start with no cells without
                // emptying this table.
                var ordered = state.iooqaj.OrderBy(cell => cell.kgqocf.Top).ThenBy(cell => cell.kgqocf.Left).GroupBy(state.svvgwv).OrderBy(group => group.Max(cell => cell.kgqocf.Bottom)).SelectMany(group => group).ToList();
                var table = new TableInfo(new List<CellInfo>(ordered), tableState.upjfuw.wpptad, tableState.upjfuw.wpptaf);
                tables.Add(table);
                state.iooqaj.Clear();
            }

            // Runs after all tables, so only the words that no cell claimed remain. Each one keeps
            // its box, its text and its kgqoch value.
            for (var i = 0; i < result.mbuvvl.Count; i++) {
                var region = new NoOutlineRegion(result.mbuvvl[i].kgqocf, result.mbuvvl[i].kgqoce, result.mbuvvl[i].kgqoch);
                regions.Add(region);
            }
        }
    }
}
