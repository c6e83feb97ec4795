/*
 * Runs the advanced scan modes and turns their output into photo, license plate, passport,
 * handwriting or document results. Each Read method first stores its mode in the Mode property,
 * then runs a recognition pass and reshapes the regions it gets back; BuildTextRegions reads Mode
 * to decide how each line is filtered and ordered. The document path renders page images, gets
 * table regions from GetTableRegions, sends pages and regions to the OcrInternalsClient instance,
 * and rebuilds line-grouped text regions. Flat integer arrays are decoded in fixed-size records,
 * and a recognition score carries a line index in its integer part. Both constructors reject Arm,
 * Arm64 and x86 hosts before doing anything else.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using IronOcr;
using IronOcr.Extension.AdvancedScan;
using EvtaLiaware.Drawing;
using SixLabors.ImageSharp.Processing;
using Image = SixLabors.ImageSharp.Image;
using Rectangle = EvtaLiaware.Drawing.Rectangle;

namespace Iron.Ocr.Extensions
{
    internal partial class lnaako
    {
        /// <summary>
        /// The expected document type letter; together with MrzFillerChar, these constants describe
        /// the MRZ text that passport parsing works on.
        /// </summary>
        public const char PassportTypeCode = 'P';

        public const char MrzFillerChar = '<';

        public const int MrzLineCount = 2;

        /// <summary>
        /// Each of the two MRZ lines holds 44 characters, so MrzTotalLength is 2 × 44 = 88; if one
        /// of these three values changes, the other two must change with it.
        /// </summary>
        public const int MrzLineLength = 44;

        public const int MrzTotalLength = 88;

        public const int MrzTypeStart = 0;

        /// <summary>
        /// MrzCountryEnd is exclusive, so the country field covers offsets 2, 3 and 4, and the name
        /// field starts right after it at offset 5.
        /// </summary>
        public const int MrzCountryStart = 2;

        public const int MrzCountryEnd = 5;

        public const int MrzNameStart = 5;

        /// <summary>
        /// The number field runs for 9 characters from offset 0 (offsets 0 to 8). Nationality
        /// starts at 10, and the birth date starts at 13 and takes MrzDateLength characters
        /// (offsets 13 to 18).
        /// </summary>
        public const int MrzNumberStart = 0;

        public const int MrzNumberLength = 9;

        public const int MrzNationalityStart = 10;

        public const int MrzBirthDateStart = 13;

        public const int MrzDateLength = 6;

        public const float LineTolerance = 0.7f;

        private string WhiteList { get; set; }

        private string BlackList { get; set; }

        private OcrLanguage Language { get; set; }

        private List<object> LanguagePacks { get; set; }

        /// <summary>
        /// Every Read method sets this before scanning, and BuildTextRegions reads it later, so the
        /// most recent call decides how lines are handled; this is per-call state kept on the
        /// instance.
        /// </summary>
        private lnaako.xmcsfr Mode { get; set; }

        private bool RenderSearchablePdf { get; set; }

        private List<lnaajv> SearchablePdfPages { get; set; }

        private bool UseHandwritingModel { get; set; }

        private string tempFilePath = "";

        /// <summary>
        /// True for 32-bit Arm, 64-bit Arm and 32-bit x86, whatever the operating system; any other
        /// reported architecture, such as x64, passes.
        /// </summary>
        private bool IsUnsupportedArchitecture
        {
            get
            {
                return RuntimeInformation.OSArchitecture == Architecture.Arm || RuntimeInformation.OSArchitecture == Architecture.Arm64 || RuntimeInformation.OSArchitecture == Architecture.X86;
            }
        }

        /// <summary>
        /// Maps Greek and Cyrillic letters that look like Latin ones, plus '〈', to a Latin letter
        /// or to '&lt;', so one lookup can replace such a character. The mapping goes by shape, not
        /// sound: Cyrillic 'Н' maps to 'H' and 'ь' maps to 'b'.
        /// </summary>
        private static readonly Dictionary<char, char> LookalikeToLatin = new Dictionary<char, char>
        {
            {
                'Α',
                'A'
            },
            {
                'Β',
                'B'
            },
            {
                'Ε',
                'E'
            },
            {
                'Ζ',
                'Z'
            },
            {
                'Η',
                'H'
            },
            {
                'Ι',
                'I'
            },
            {
                'Κ',
                'K'
            },
            {
                'Μ',
                'M'
            },
            {
                'Ν',
                'N'
            },
            {
                'Ο',
                'O'
            },
            {
                'Ρ',
                'P'
            },
            {
                'Τ',
                'T'
            },
            {
                'Υ',
                'Y'
            },
            {
                'Χ',
                'X'
            },
            {
                'ά',
                'a'
            },
            {
                'έ',
                'e'
            },
            {
                'ή',
                'h'
            },
            {
                'ί',
                'i'
            },
            {
                'ϊ',
                'i'
            },
            {
                'ό',
                'o'
            },
            {
                'ύ',
                'y'
            },
            {
                'ϋ',
                'y'
            },
            {
                'А',
                'A'
            },
            {
                'В',
                'B'
            },
            {
                'Е',
                'E'
            },
            {
                'К',
                'K'
            },
            {
                'М',
                'M'
            },
            {
                'Н',
                'H'
            },
            {
                'О',
                'O'
            },
            {
                'Р',
                'P'
            },
            {
                'С',
                'C'
            },
            {
                'Т',
                'T'
            },
            {
                'а',
                'a'
            },
            {
                'е',
                'e'
            },
            {
                'і',
                'i'
            },
            {
                'о',
                'o'
            },
            {
                'р',
                'p'
            },
            {
                'с',
                'c'
            },
            {
                'у',
                'y'
            },
            {
                'х',
                'x'
            },
            {
                'ь',
                'b'
            },
            {
                '〈',
                '<'
            }
        };

        /// <summary>
        /// Has the same entries as LookalikeToLatin, except that Greek capital Chi 'Χ' has no
        /// entry, so this table leaves it unchanged; Cyrillic 'х' still maps to 'x'.
        /// </summary>
        private static readonly Dictionary<char, char> LookalikeToLatinNoChi = new Dictionary<char, char>
        {
            {
                'Α',
                'A'
            },
            {
                'Β',
                'B'
            },
            {
                'Ε',
                'E'
            },
            {
                'Ζ',
                'Z'
            },
            {
                'Η',
                'H'
            },
            {
                'Ι',
                'I'
            },
            {
                'Κ',
                'K'
            },
            {
                'Μ',
                'M'
            },
            {
                'Ν',
                'N'
            },
            {
                'Ο',
                'O'
            },
            {
                'Ρ',
                'P'
            },
            {
                'Τ',
                'T'
            },
            {
                'Υ',
                'Y'
            },
            {
                'ά',
                'a'
            },
            {
                'έ',
                'e'
            },
            {
                'ή',
                'h'
            },
            {
                'ί',
                'i'
            },
            {
                'ϊ',
                'i'
            },
            {
                'ό',
                'o'
            },
            {
                'ύ',
                'y'
            },
            {
                'ϋ',
                'y'
            },
            {
                'А',
                'A'
            },
            {
                'В',
                'B'
            },
            {
                'Е',
                'E'
            },
            {
                'К',
                'K'
            },
            {
                'М',
                'M'
            },
            {
                'Н',
                'H'
            },
            {
                'О',
                'O'
            },
            {
                'Р',
                'P'
            },
            {
                'С',
                'C'
            },
            {
                'Т',
                'T'
            },
            {
                'а',
                'a'
            },
            {
                'е',
                'e'
            },
            {
                'і',
                'i'
            },
            {
                'о',
                'o'
            },
            {
                'р',
                'p'
            },
            {
                'с',
                'c'
            },
            {
                'у',
                'y'
            },
            {
                'х',
                'x'
            },
            {
                'ь',
                'b'
            },
            {
                '〈',
                '<'
            }
        };

        /// <summary>
        /// Leaves WhiteList, BlackList, Language and LanguagePacks at their defaults until
        /// something assigns them; the platform check still runs.
        /// </summary>
        internal lnaako()
        {
            this.RenderSearchablePdf = false;
            this.UseHandwritingModel = false;
            this.tempFilePath = "";
            this.EnsureSupportedPlatform();
        }

        /// <summary>
        /// Copies the character filters, language, language packs and searchable-PDF flag from the
        /// given object. The platform check runs first, so an unsupported host throws before
        /// tesseract is read.
        /// </summary>
        internal lnaako(CydaDor tesseract, ModelType modelType = ModelType.Normal)
        {
            this.RenderSearchablePdf = false;
            this.UseHandwritingModel = false;
            this.tempFilePath = "";
            this.EnsureSupportedPlatform();
            this.WhiteList = tesseract.Configuration.WhiteListCharacters;
            this.BlackList = tesseract.Configuration.BlackListCharacters;
            this.Language = tesseract.Language;
            this.LanguagePacks = tesseract.ycimnj;
            this.RenderSearchablePdf = tesseract.Configuration.RenderSearchablePdf;
            // Only ModelType.Hw turns on the handwriting model; Normal and every other value leave
            // it off.
            this.UseHandwritingModel = (modelType.Equals(ModelType.Hw));
        }

        /// <summary>
        /// Throws ExtensionAdvancedScanException when IsUnsupportedArchitecture is true. Both
        /// constructors call it, so no instance is created on such a host.
        /// </summary>
        private void EnsureSupportedPlatform()
        {
            if (this.IsUnsupportedArchitecture)
            {
                throw new ExtensionAdvancedScanException("Advanced OCR for Windows is available.\nWindows ARM is not supported at this time.\nIf you want to use EvtaLiaware solutions for ARM64 Windows, please contact to support or sales team.");
            }
        }

        /// <summary>
        /// Builds the photo result from one vbkfws pass; which constructor is used depends on the
        /// regions found, and every branch attaches the input and the searchable-PDF flag.
        /// </summary>
        internal OcrPhotoResult ReadPhoto(OcrInputBase input)
        {
            // Mode has to be set before vbkfws runs, because region building further on reads it.
            this.Mode = lnaako.xmcsfr.Photo;
            OcrPhotoResult ocrPhotoResult = new OcrPhotoResult();
            lnaako.xmcsfq scan;
            this.vbkfws(input, out scan);
            string text = scan.iiuxmh;
            // With no regions, the result gets empty text, empty lists and a bdsbke of 1.
            if (scan.iiuxmi.Count == 0)
            {
                ocrPhotoResult = new OcrPhotoResult(string.Empty, new List<string>(), new List<Rectangle>(), new List<float>())
                {
                    bdsbkb = input, 
                    bdsbkc = this.RenderSearchablePdf,
                    bdsbke = 1
                };
            }
            else if (scan.iiuxmi.Max((lnaako.xmcsfp region) => region.krvpoc) == 1)
            {
                // When the largest krvpoc among the regions is 1, only the edejkw strings, edejkv
                // rectangles and iikaaf values are passed, and bdsbke is fixed at 1.
                ocrPhotoResult = new OcrPhotoResult(text, (from m in scan.iiuxmi
                                                           select m.edejkw).ToList<string>(), (from m in scan.iiuxmi
                                                                                               select m.edejkv).ToList<Rectangle>(), (from m in scan.iiuxmi
                                                                                                                                      select m.iikaaf).ToList<float>())
                {
                    bdsbkb = input,
                    bdsbkc = this.RenderSearchablePdf,
                    bdsbke = 1
                };
            }
            else
            {
                // Otherwise the iikaae values go in as a fourth list and bdsbke takes their
                // maximum; for example, values 1, 1 and 3 give 3.
                ocrPhotoResult = new OcrPhotoResult(text, (from m in scan.iiuxmi
                                                           select m.edejkw).ToList<string>(), (from m in scan.iiuxmi
                                                                                               select m.edejkv).ToList<Rectangle>(), (from m in scan.iiuxmi
                                                                                                                                      select m.iikaaf).ToList<float>(), (from m in scan.iiuxmi
                                                                                                                                                                         select m.iikaae).ToList<int>())
                {
                    bdsbkb = input,
                    bdsbkc = this.RenderSearchablePdf,
                    bdsbke = scan.iiuxmi.Max((lnaako.xmcsfp m) => m.iikaae)
                };
            }
            // SearchablePdfPages is attached only when the flag is on; otherwise qsfwjb is not
            // assigned here.
            if (this.RenderSearchablePdf)
            {
                ocrPhotoResult.qsfwjb = this.SearchablePdfPages;
            }
            return ocrPhotoResult;
        }

        /// <summary>
        /// Keeps the scanned text and each region's rectangle, and reduces the per-region iikaaf
        /// values to one average; an empty scan reports 1.0.
        /// </summary>
        internal OcrLicensePlateResult ReadLicensePlate(OcrInputBase input)
        {
            this.Mode = lnaako.xmcsfr.LicensePlate;
            lnaako.xmcsfq scan;
            this.vbkfws(input, out scan);
            return new OcrLicensePlateResult(scan.iiuxmh, (from t in scan.iiuxmi
                                                           select t.edejkv).ToList<Rectangle>(), AverageConfidence(scan.iiuxmi));
        }

        /// <summary>
        /// Scans in Passport mode, then passes each region's iikaad string and iikaaf value, in
        /// scan order, to vbkfxs, and builds PassportInfo from what vbkfxs returns. The overall
        /// text and the average come straight from the scan.
        /// </summary>
        internal OcrPassportResult ReadPassport(OcrInputBase input)
        {
            this.Mode = lnaako.xmcsfr.Passport;
            lnaako.xmcsfq scan;
            this.vbkfws(input, out scan);
            List<string> enhancedForceRecognize = this.vbkfxs((from t in scan.iiuxmi
                                                              select t.iikaad).ToList<string>(), (from t in scan.iiuxmi
                                                                                                  select t.iikaaf).ToList<float>());
            PassportInfo passportInfo = this.vbkfxr(enhancedForceRecognize);
            return new OcrPassportResult(scan.iiuxmh, AverageConfidence(scan.iiuxmi), passportInfo);
        }

        /// <summary>
        /// Renders one image per page, works out table regions, calls PaddleReadTableNew once for
        /// all pages, then regroups the returned texts into lines and splits them into tables and
        /// outline-free regions.
        /// </summary>
        internal OcrDocAdvancedResult ReadDocumentAdvanced(OcrInputBase input)
        {
            this.Mode = lnaako.xmcsfr.Document;
            List<AnyBitmap> pages = this.GetPageImages(input);
            List<string> languages = this.vbkfxq(this.LanguagePacks);
            List<lnaakp> tableLayouts;
            // tableLayouts comes back alongside the flat region list; both come from the same
            // outline pass, and vbkfwx uses tableLayouts again further on.
            List<int> tableRegions = this.GetTableRegions(pages, out tableLayouts);
            List<string> texts;
            int[] boxes;
            float[] scores;
            // boxes comes back flat, with four integers per text, and each score carries a line
            // index in its integer part; BuildTextRegions decodes both.
            IronOcr.OcrInternalsClient.Instance.PaddleReadTableNew(pages, tableRegions, languages, this.WhiteList, this.BlackList, out texts, out boxes, out scores);
            List<lnaako.xmcsfp> textRegions = this.BuildTextRegions(texts, boxes.ToList<int>(), scores.ToList<float>());
            // A separate list holding the same region entries is kept for vbkfxa.
            List<lnaako.xmcsfp> pdfRegions = textRegions.ToList<lnaako.xmcsfp>();
            lnaako.xmcsfq scan = this.vbkfww(textRegions);
            double confidence = AverageConfidence(scan.iiuxmi);
            List<TableInfo> tables;
            List<NoOutlineRegion> noOutlineRegions;
            this.vbkfwx(tableLayouts, scan, out tables, out noOutlineRegions);
            // Without searchable-PDF output, no page count or cell rectangles are needed, so the
            // method returns straight after the table split.
            if (!this.RenderSearchablePdf)
            {
                pdfRegions.Clear();
                return new OcrDocAdvancedResult(scan.iiuxmh, confidence, new Tables(tables), noOutlineRegions);
            }
            int pageCount;
            // The count is the highest table Id when any table exists, otherwise the highest
            // outline-free region Id, otherwise 1; regions are not consulted at all when there is
            // a table.
            if (tables.Count > 0)
            {
                pageCount = tables.Max((TableInfo table) => table.Id);
            }
            else if (noOutlineRegions.Count > 0)
            {
                pageCount = noOutlineRegions.Max((NoOutlineRegion region) => region.Id);
            }
            else
            {
                pageCount = 1;
            }
            List<IronOcr.OcrInternalsClient.SpRect> cellRects = new List<IronOcr.OcrInternalsClient.SpRect>();
            // pageFilter holds the loop counter xcdppo, which runs from 1 to pageCount inclusive;
            // its itcwis method selects the tables for each pass.
            lnaako.xmcsfu pageFilter = new lnaako.xmcsfu();
            pageFilter.xcdppo = 1;
            while (pageFilter.xcdppo < pageCount + 1)
            {
                List<TableInfo> pageTables = tables.Where(pageFilter.itcwis).ToList<TableInfo>();
                List<List<CellInfo>> pageCells = (from table in pageTables
                                                  select table.Cells).ToList<List<CellInfo>>();
                IEnumerable<Rectangle> collection = from cells in pageCells
                                                    from cell in cells
                                                    select cell.OcrCellRectangle;
                // Each cell rectangle is tagged with xcdppo − 1, which turns the 1-based counter
                // into a 0-based page index; when xcdppo is 1, the index is 0.
                cellRects.AddRange(from rect in collection
                                   select new IronOcr.OcrInternalsClient.SpRect(rect, pageFilter.xcdppo - 1));
                pageFilter.xcdppo++;
            }
            // vbkfxa gets the page images, the region list kept above and every collected cell
            // rectangle; the result then carries SearchablePdfPages, with pageCount in bdsbke.
            this.vbkfxa(pages, pdfRegions, cellRects);
            return new OcrDocAdvancedResult(scan.iiuxmh, confidence, new Tables(tables), noOutlineRegions)
            {
                qsfwjb = this.SearchablePdfPages,
                bdsbkb = input,
                bdsbkc = this.RenderSearchablePdf,
                bdsbke = pageCount
            };
        }

        /// <summary>
        /// Gets table outlines for all pages from the client and returns flat five-integer records
        /// (left, top, width, height, 1-based page number), one per cell region; tableLayouts gets
        /// one lnaakp per table group. Returns null only when the client gives no outline array; an
        /// empty array gives an empty list.
        /// </summary>
        internal List<int> GetTableRegions(List<AnyBitmap> pages, out List<lnaakp> tableLayouts)
        {
            List<int> regions = new List<int>();
            tableLayouts = new List<lnaakp>();
            int[] tableOutlineBoundingRect;
            IronOcr.OcrInternalsClient.Instance.GetTableOutlineBoundingRect(pages, out tableOutlineBoundingRect);
            if (tableOutlineBoundingRect != null)
            {
                List<List<Rectangle>> pageOutlines = new List<List<Rectangle>>();
                List<Rectangle> currentOutlines = new List<Rectangle>();
                int pageId = 0;
                // Input records are also five integers long: four rectangle values, then a page
                // id. Consecutive records with the same id are gathered into one group.
                for (int i = 0; i < tableOutlineBoundingRect.Length; i += 5)
                {
                    Rectangle item;
                    item = new Rectangle(tableOutlineBoundingRect[i], tableOutlineBoundingRect[i + 1], tableOutlineBoundingRect[i + 2], tableOutlineBoundingRect[i + 3], MeasurementUnits.Pixels);
                    if (pageId == tableOutlineBoundingRect[i + 4])
                    {
                        currentOutlines.Add(item);
                    }
                    else
                    {
                        // When the id changes, the finished group is stored, an empty group is
                        // added for each skipped id, and a new group starts. For ids 0, 0, 2: r0
                        // and r1 match pageId 0; r2 stores [r0, r1], ++pageId gives 1 and adds [],
                        // then ++pageId gives 2 and the loop stops, giving [r0, r1], [], [r2].
                        pageOutlines.Add(new List<Rectangle>(currentOutlines));
                        while (++pageId < tableOutlineBoundingRect[i + 4]) pageOutlines.Add(new List<Rectangle>());
                        pageId = tableOutlineBoundingRect[i + 4];
                        currentOutlines.Clear();
                        currentOutlines.Add(item);
                    }
                }
                // The loop never stores the last group, so it is added here, but only when the
                // array had records.
                if (tableOutlineBoundingRect.Count() > 0)
                {
                    pageOutlines.Add(new List<Rectangle>(currentOutlines));
                    currentOutlines.Clear();
                }
                // j serves both as the index into pages and, as j + 1, as the 1-based page number.
                // Pages without records get an empty group, so j matches the record page ids when
                // records arrive grouped in page order.
                for (int j = 0; j < pageOutlines.Count; j++)
                {
                    List<Rectangle> cellRegions = new List<Rectangle>();
                    // vbkfxb splits the page's outlines into table groups. Each group becomes one
                    // lnaakp with a copy of its outlines, the vbkfxd value for the group and the
                    // page number j + 1.
                    List<List<Rectangle>> tableGroups = this.vbkfxb(pageOutlines[j]);
                    foreach (var tableGroup in tableGroups)
                    {
                        List<Rectangle> outlines = new List<Rectangle>();
                        foreach (var rect in tableGroup)
                        {
                            outlines.Add(rect);
                        }
                        // All layouts on one page are given the same cellRegions list, which is
                        // still empty at this point and is filled only by vbkfxe below.
                        lnaakp layout = new lnaakp(outlines, this.vbkfxd(tableGroup), cellRegions, j + 1);
                        tableLayouts.Add(layout);
                    }
                    // vbkfxe gets every table group on the page plus the page's pixel size, so
                    // pages must hold at least pageOutlines.Count images.
                    cellRegions.AddRange(this.vbkfxe(tableGroups, pages[j].Width, pages[j].Height));
                    foreach (Rectangle rect2 in cellRegions)
                    {
                        // The output has the same record shape as the input but uses the 1-based
                        // page number: a cell at (10, 20, 100, 30) on the first page becomes 10,
                        // 20, 100, 30, 1.
                        regions.Add(rect2.Left);
                        regions.Add(rect2.Top);
                        regions.Add(rect2.Width);
                        regions.Add(rect2.Height);
                        regions.Add(j + 1);
                    }
                }
                return regions;
            }
            return null;
        }

        /// <summary>
        /// Scans in Handwriting mode and returns the edejkw, edejkv, iikaaf and iikaae values as
        /// parallel lists in region order, along with the scan's overall text.
        /// </summary>
        internal OcrHandwritingResult ReadHandwriting(OcrInputBase input)
        {
            this.Mode = lnaako.xmcsfr.Handwriting;
            lnaako.xmcsfq scan;
            this.vbkfws(input, out scan);
            return new OcrHandwritingResult(scan.iiuxmh, (from region in scan.iiuxmi
                                                          select region.edejkw).ToList<string>(), (from region in scan.iiuxmi
                                                                                                   select region.edejkv).ToList<Rectangle>(), (from region in scan.iiuxmi
                                                                                                                                               select region.iikaaf).ToList<float>(), (from region in scan.iiuxmi
                                                                                                                                                                                       select region.iikaae).ToList<int>());
        }

        /// <summary>
        /// Returns the mean of the regions' iikaaf values; 0.9 and 0.7 give 0.8. The Any check
        /// stops Average from throwing on an empty sequence, so an empty scan reports 1.0.
        /// </summary>
        private static double AverageConfidence(IEnumerable<lnaako.xmcsfp> regions)
        {
            if (regions.Any<lnaako.xmcsfp>())
            {
                return (double)regions.Average((lnaako.xmcsfp region) => region.iikaaf);
            }
            return 1.0;
        }

        /// <summary>
        /// Returns one image per input page, in page order, so list indices match the page
        /// positions that GetTableRegions uses.
        /// </summary>
        private List<AnyBitmap> GetPageImages(OcrInputBase input)
        {
            IEnumerable<OcrInputPage> pages = input.GetPages();
            List<AnyBitmap> images = new List<AnyBitmap>();
            foreach (OcrInputPage ocrInputPage in pages)
            {
                lnaako.xmcsfv pageCrop = new lnaako.xmcsfv();
                pageCrop.nxpboj = ocrInputPage;
                // Each page gets its own pageCrop object holding that page, so the mutation
                // callback below refers to the right page.
                Image image = pageCrop.nxpboj.faqyre();
                if (pageCrop.nxpboj.ContentArea != null)
                {
                    // The svjjjs mutation runs only when the page has a ContentArea; otherwise the
                    // whole rendered image is kept.
                    image.Mutate(pageCrop.svjjjs);
                }
                // The ImageSharp Image is added to a List<AnyBitmap>, which relies on a conversion
                // between the two types.
                images.Add(image);
            }
            return images;
        }

        /// <summary>
        /// Turns the parallel recognition outputs into regions grouped by line. texts[i], the i-th
        /// box and scores[i] describe the same item, so boxes must hold four integers per score.
        /// </summary>
        private List<lnaako.xmcsfp> BuildTextRegions(List<string> texts, List<int> boxes, List<float> scores)
        {
            lnaako.xmcsfw boxList = new lnaako.xmcsfw();
            List<lnaako.xmcsfp> regions = new List<lnaako.xmcsfp>();
            boxList.vvhpaz = new List<Rectangle>();
            // Every four integers form one rectangle in pixels: left, top, width, height.
            for (int i = 0; i < boxes.Count; i += 4)
            {
                Rectangle rectangle = new Rectangle(boxes[i], boxes[i + 1], boxes[i + 2], boxes[i + 3], MeasurementUnits.Pixels);
                boxList.vvhpaz.Add(rectangle);
            }
            int lineNumber = 1;
            List<lnaako.xmcsfp> currentLine = new List<lnaako.xmcsfp>();
            lnaako.xmcsfx lineMatch = new lnaako.xmcsfx();
            lineMatch.gbkcaj = boxList;
            lineMatch.gbkcai = 0;
            while (lineMatch.gbkcai < scores.Count)
            {
                int index = lineMatch.gbkcai;
                int line = (int)Math.Floor(scores[index]);
                if (lineNumber == line + 1)
                {
                    // An item on the line being built joins it only if no region already in the
                    // line satisfies the miyqnk predicate, which reads lineMatch's current index
                    // and box list.
                    List<lnaako.xmcsfp> overlapping = currentLine.Where(lineMatch.miyqnk).ToList<lnaako.xmcsfp>();
                    lnaako.xmcsfp region = new lnaako.xmcsfp(texts[index], lineMatch.gbkcaj.vvhpaz[index], scores[index] - line, lineNumber);
                    // In LicensePlate mode, texts shorter than 4 characters are also dropped here:
                    // "AB1" is skipped, while "AB12" is kept.
                    if (overlapping.Count <= 0 && !(this.Mode == lnaako.xmcsfr.LicensePlate && texts[index].Length < 4))
                    {
                        currentLine.Add(region);
                    }
                }
                else
                {
                    // When the line index changes, the finished line is emitted: Document mode
                    // orders it with vbkfwv and other modes with SortLine. lineNumber then goes up
                    // by one, and the current item starts the next line.
                    if (this.Mode == lnaako.xmcsfr.Document)
                    {
                        regions.AddRange(this.vbkfwv(currentLine));
                    }
                    else
                    {
                        regions.AddRange(this.SortLine(currentLine));
                    }
                    currentLine.Clear();
                    lineNumber++;
                    // The item that opens a line is added directly, without going through the
                    // miyqnk and length checks above.
                    currentLine.Add(new lnaako.xmcsfp(texts[index], lineMatch.gbkcaj.vvhpaz[index], scores[index] - line, lineNumber));
                }
                lineMatch.gbkcai++;
            }
            // The last line has no following item to trigger its flush, so it is emitted here
            // using the same mode rule.
            if (currentLine.Count > 0)
            {
                if (this.Mode == lnaako.xmcsfr.Document)
                {
                    regions.AddRange(this.vbkfwv(currentLine));
                }
                else
                {
                    regions.AddRange(this.SortLine(currentLine));
                }
                currentLine.Clear();
            }
            return regions;
        }

        /// <summary>
        /// Orders regions by iikaae, then by the left edge of their rectangle. OrderBy is stable,
        /// so regions with equal keys keep their recognition order.
        /// </summary>
        private List<lnaako.xmcsfp> SortLine(List<lnaako.xmcsfp> line)
        {
            return (from region in line
                    orderby region.iikaae, region.edejkv.X
                    select region).ToList<lnaako.xmcsfp>();
        }
    }
}
