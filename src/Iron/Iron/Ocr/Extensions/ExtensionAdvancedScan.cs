/*
 * Runs the Paddle-based advanced OCR paths (photo text, licence plates, and documents with tables)
 * over an OcrInputBase by turning its pages into bitmaps and passing them to
 * OcrInternalsClient.Instance. BuildInputBitmap prepares the images, optionally correcting page
 * orientation and cropping each page. The native reader returns flat text, box and confidence
 * arrays, which CombineText groups into ordered WordInfo lines and BuildTextConfidence joins into
 * one string. The instance flags readLicensePlate, useTextOrientation and
 * hasMultilingualParagraphs are shared state: the entry methods set them before calling the shared
 * helpers, which read them.
 */
using IronOcr;
using IronOcr.Extension.AdvancedScan;
using IronOnnxCore.Shared;
using EvtaLiaware.Drawing;
using SixLabors.ImageSharp.Processing;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// OCR Advanced Scan extension.
    /// </summary>
    partial class ExtensionAdvancedScan
    {
        string whiteListCharacters { get; set; }
        string blackListCharacters { get; set; }
        OcrLanguage ocrLanguage { get; set; }
        List<PaddleOCRModels> customPaddleOCRModels { get; set; }
        bool collectDetailedOcrResults { get; set; }
        /// <summary>
        /// Set to true by PhotoLicensePlateOcr; these methods do not reset it, so later reads on
        /// the same instance also pass the flag to PaddleRead and apply the length filter in
        /// CombineText.
        /// </summary>
        bool readLicensePlate { get; set; }
        /// <summary>
        /// Read only by CombineText, which picks the grouped ordering when it is true.
        /// </summary>
        bool hasMultilingualParagraphs { get; set; }
        /// <summary>
        /// Set to true by AdvancedDocumentOcr; BuildInputBitmap then runs orientation detection,
        /// and PhotoOcr rejects any first model other than feng_zi_mobile.
        /// </summary>
        bool useTextOrientation { get; set; }

        /// <summary>
        /// True when the OS architecture reports Arm, Arm64 or X64; it checks no operating system,
        /// and both constructors throw when it is true.
        /// </summary>
        bool isArmMacOs
        {
            get
            {
                return RuntimeInformation.OSArchitecture == Architecture.Arm || RuntimeInformation.OSArchitecture == Architecture.Arm64 || RuntimeInformation.OSArchitecture == Architecture.X64;
            }
        }

        internal ExtensionAdvancedScan()
        {
            if (isArmMacOs)
            {
                throw new ExtensionAdvancedScanException("This Advanced Scan feature is only supported on MacOs x64.");
            }
        }

        /// <summary>
        /// Copies the white and black character lists, the language and the custom Paddle models
        /// from the given object, so later reads use the configuration as it was at construction.
        /// </summary>
        internal ExtensionAdvancedScan(CydaDor cydaDor)
        {
            if (isArmMacOs)
            {
                throw new ExtensionAdvancedScanException("This Advanced Scan feature is not supported on MacOs arm64");
            }
            whiteListCharacters = cydaDor.Configuration.WhiteListCharacters;
            blackListCharacters = cydaDor.Configuration.BlackListCharacters;
            ocrLanguage = cydaDor.Language;
            customPaddleOCRModels = cydaDor.customPaddleOCRModels;
        }

        internal OcrPhotoResult PhotoOcr(OcrInputBase input)
        {
            // PhotoOcr reads none of these flags, so this assignment does not change the read.
            collectDetailedOcrResults = false;
            PhotoOcrData data;
            PhotoOcr(input, out data);
            // When FirstOrDefault over StartOfLine yields null, the result is built without
            // start-of-line values; otherwise each word's StartOfLine is passed along.
            if (data.ocrInfo.Select(x => x.StartOfLine).FirstOrDefault() == null)
            {
                return new OcrPhotoResult(data.allTextFound, data.ocrInfo.Select(x => x.Text).ToList(), data.ocrInfo.Select(x => x.WordBoundingBox).ToList(), data.ocrInfo.Select(x => x.Confidence).ToList());
            }
            return new OcrPhotoResult(data.allTextFound, data.ocrInfo.Select(x => x.Text).ToList(), data.ocrInfo.Select(x => x.WordBoundingBox).ToList(), data.ocrInfo.Select(x => x.Confidence).ToList(), data.ocrInfo.Select(x => x.StartOfLine).ToList());
        }

        internal OcrLicensePlateResult PhotoLicensePlateOcr(OcrInputBase input)
        {
            readLicensePlate = true;
            PhotoOcrData data;
            PhotoOcr(input, out data);
            // Average throws on an empty sequence, so a read that keeps no words fails here
            // instead of returning a result.
            return new OcrLicensePlateResult(data.allTextFound, data.ocrInfo.Select(x => x.WordBoundingBox).ToList(), data.ocrInfo.Average(x => x.Confidence));
        }

        internal OcrDocAdvancedResult AdvancedDocumentOcr(OcrInputBase input)
        {
            // Must be set before BuildInputBitmap so orientation is corrected;
            // DetectTableRectAdvanced builds the bitmaps again from the same input and sees the
            // same flag.
            useTextOrientation = true;
            var images = BuildInputBitmap(input);
            var paddleOCRModels = GetOCRLanguages(customPaddleOCRModels);
            List<TableInfo> tableInfo;
            List<NoOutlineRegion> noOutlineRegions;
            // Table rows come back as five ints each and may be null when no outlines are
            // returned; the per-outline structures are collected separately for ScanDocumentTable.
            var detectedTblRects = DetectTableRectAdvanced(input, out var detectedTables);
            var page = input.GetPages().First();
            var image = page.GetImageSharp();
            // The native reader gets the table row rectangles as well as the page images and
            // returns the same flat arrays as PaddleRead.
            OcrInternalsClient.Instance.PaddleReadTableNew(images, detectedTblRects, paddleOCRModels, whiteListCharacters, blackListCharacters, out List<string> text, out int[] boundingBox, out float[] confidences);
            var textsNew = CombineText(text, boundingBox.ToList(), confidences.ToList());
            var textConfNew = BuildTextConfidence(textsNew);
            // Word boxes and texts come from the combined words, but the confidences are the raw
            // native values.
            ScanDocumentTable(detectedTables, textConfNew.ocrInfo.Select(x => x.WordBoundingBox).ToList(), textConfNew.ocrInfo.Select(x => x.Text).ToList(), confidences.ToList(), out tableInfo, out noOutlineRegions);
            return new OcrDocAdvancedResult(textConfNew.allTextFound, textConfNew.ocrInfo.Average(x => x.Confidence), new IronOcr.Extension.AdvancedScan.Tables(tableInfo), noOutlineRegions);
        }

        /// <summary>
        /// Returns left, top, width, height and a one-based group number for every table row, or
        /// null when the native call gives no outline data.
        /// </summary>
        internal List<int> DetectTableRectAdvanced(OcrInputBase input, out List<DetectedTable> allTableStructure)
        {
            var detectedTableRects = new List<int>();
            allTableStructure = new List<DetectedTable>();
            var images = BuildInputBitmap(input);
            OcrInternalsClient.Instance.GetTableOutlineBoundingRect(images, out int[] boundingRects);
            if (boundingRects != null)
            {
                var listContours = new List<List<Rectangle>>();
                var contourRectangles = new List<Rectangle>();
                var contourIndex = 1;
                // Each native record is 16 ints; the rectangle uses offsets 0, 1, 4 and 7, and
                // offset 9 holds the index that groups consecutive records into one contour.
                for (var i = 0; i < boundingRects.Length; i += 16)
                {
                    var rectangle = new Rectangle(boundingRects[i], boundingRects[i + 1], boundingRects[i + 4], boundingRects[i + 7]);
                    // A change in the index flushes the current group; if the first record's index
                    // is not 1, an empty group is flushed first.
                    if (contourIndex == boundingRects[i + 9])
                    {
                        contourRectangles.Add(rectangle);
                    }
                    else
                    {
                        listContours.Add(new List<Rectangle>(contourRectangles));
                        contourIndex = boundingRects[i + 9];
                        contourRectangles.Clear();
                        contourRectangles.Add(rectangle);
                    }
                }
                // Flushes the last open group, since the loop only flushes when the index changes.
                if (boundingRects.Count() > 0)
                {
                    listContours.Add(new List<Rectangle>(contourRectangles));
                    contourRectangles.Clear();
                }

                for (var ctrIdx = 0; ctrIdx < listContours.Count; ctrIdx++)
                {
                    // Every DetectedTable of this contour holds this same list, so the rows added
                    // after the loop are visible through each of them.
                    var superRectangle = new List<Rectangle>();
                    var contourGroups = GetTablesGroupedByOutline(listContours[ctrIdx]);
                    foreach (var group in contourGroups)
                    {
                        var listRectangles = new List<Rectangle>();
                        var allTablesOneCtr = new List<Rectangle>();
                        foreach (var tbl in group)
                        {
                            listRectangles.Add(tbl);
                        }
                        var detectedTable = new DetectedTable(listRectangles, GetArea(group), superRectangle, contourIndex);
                        allTableStructure.Add(detectedTable);
                    }
                    // Groups are matched to images by position, so group ctrIdx takes the size of
                    // page ctrIdx.
                    superRectangle.AddRange(ConvertContourGroupsToRows(contourGroups, images[ctrIdx].Width, images[ctrIdx].Height));
                    foreach (var tbl in superRectangle)
                    {
                        detectedTableRects.Add(tbl.Left);
                        detectedTableRects.Add(tbl.Top);
                        detectedTableRects.Add(tbl.Width);
                        detectedTableRects.Add(tbl.Height);
                        // Tags each row with ctrIdx plus one; with two groups, rows are tagged 1
                        // and 2.
                        detectedTableRects.Add(ctrIdx + 1);
                    }
                }

                return detectedTableRects;
            }

            return null;
        }

        private List<AnyBitmap> BuildInputBitmap(OcrInputBase input)
        {
            // Orientation detection is skipped on macOS; each nonzero angle rotates the input
            // itself, so the input stays rotated after the call.
            if (!RuntimeInformation.IsOSPlatform(OSPlatform.OSX) && useTextOrientation)
            {
                var rotations = input.DetectPageOrientation().ToList();
                foreach (var rotation in rotations)
                {
                    if (rotation.RotationAngle != 0)
                    {
                        input.Rotate(rotation.RotationAngle);
                    }
                }
            }

            IEnumerable<OcrInputPage> pages = input.GetPages();
            List<AnyBitmap> images = new List<AnyBitmap>();
            foreach (var page in pages)
            {
                var image = page.GetImageSharp();
                // When ContentArea is set, the image is cut down to the page's Crop rectangle;
                // otherwise the full page is used.
                if (page.ContentArea != null)
                {
                    image.Mutate(x => x.Crop(new SixLabors.ImageSharp.Rectangle(page.Crop.Left, page.Crop.Top, page.Crop.Width, page.Crop.Height)));
                }
                images.Add(image);
            }

            return images;
        }

        private void PhotoOcr(OcrInputBase input, out PhotoOcrData data)
        {
            var images = BuildInputBitmap(input);
            var paddleOCRModels = GetOCRLanguages(customPaddleOCRModels);
            // Only the first language model is checked against feng_zi_mobile.
            if (useTextOrientation && paddleOCRModels[0] != PaddleOCRModels.feng_zi_mobile.ToString())
            {
                throw new ExtensionAdvancedScanException("Document Text Orientation is not supported for this language.");
            }
            List<string> text;
            int[] boundingBox;
            float[] confidences;
            OcrInternalsClient.Instance.PaddleRead(images, paddleOCRModels, whiteListCharacters, blackListCharacters, readLicensePlate, out text, out boundingBox, out confidences);
            var texts = CombineText(text, boundingBox.ToList(), confidences.ToList());
            data = BuildTextConfidence(texts);
        }

        /// <summary>
        /// Rotates every page image 90 degrees and reads with the single English model from
        /// resources, ignoring the configured language and skipping orientation detection.
        /// </summary>
        private void PhotoOcrVerticalText(OcrInputBase input, out PhotoOcrData data)
        {
            IEnumerable<OcrInputPage> pages = input.GetPages();
            var images = new List<AnyBitmap>();
            foreach (var page in pages)
            {
                var image = page.GetImageSharp();
                if (page.ContentArea != null)
                {
                    image.Mutate(x => x.Crop(new SixLabors.ImageSharp.Rectangle(page.Crop.Left, page.Crop.Top, page.Crop.Width, page.Crop.Height)));
                }
                image.Mutate(x => x.Rotate(90));
                images.Add(image);
            }

            var listLanguages = new List<string>() { Internals.Resources.ResourceManager.ModelenglishUnspecific };

            List<string> text;
            int[] boundingBox;
            float[] confidences;
            OcrInternalsClient.Instance.PaddleRead(images, listLanguages, whiteListCharacters, blackListCharacters, readLicensePlate, out text, out boundingBox, out confidences);
            var texts = CombineText(text, boundingBox.ToList(), confidences.ToList());
            data = BuildTextConfidence(texts);
        }

        /// <summary>
        /// Turns the native flat arrays into ordered words; each confidence carries the zero-based
        /// line number in its integer part and the score in its fraction.
        /// </summary>
        private List<WordInfo> CombineText(List<string> text, List<int> boundingBox, List<float> confidences)
        {
            List<WordInfo> lstWordInfo = new List<WordInfo>();
            List<Rectangle> lstRectangle = new List<Rectangle>();
            int i, j;
            Rectangle area;
            // Box records are 9 ints each; offsets 0, 1, 4 and 7 form the rectangle, which must
            // line up one to one with text and confidences.
            for (j = 0; j < boundingBox.Count; j += 9)
            {
                area = new Rectangle(boundingBox[j], boundingBox[j + 1], boundingBox[j + 4], boundingBox[j + 7]);
                lstRectangle.Add(area);
            }
            var currLine = 1;
            var wordInfos = new List<WordInfo>();
            for (i = 0; i < confidences.Count;)
            {
                var confInt = (int)Math.Floor(confidences[i]);
                // A confidence of 2.87 gives confInt 2, which matches currLine 3 and stores a
                // score of 0.87.
                if (currLine == confInt + 1)
                {
                    // A word whose rectangle equals one already on the current line is dropped.
                    var tempWordInfo = wordInfos.Where(temp => temp.WordBoundingBox == lstRectangle[i]).ToList();
                    if (tempWordInfo.Count <= 0)
                    {
                        WordInfo wordInfoN = new WordInfo(text[i], lstRectangle[i], confidences[i] - confInt, currLine);
                        // In licence-plate mode, words shorter than nine characters are dropped on
                        // this path.
                        if (!readLicensePlate || text[i].Length >= 9)
                        {
                            wordInfos.Add(wordInfoN);
                        }
                    }
                }
                else
                {
                    // Any change of line number closes the current line, and currLine goes up by
                    // exactly one however far the number jumped.
                    if (hasMultilingualParagraphs)
                    {
                        lstWordInfo.AddRange(wordInfos.OrderBy(x => x.LinePosition).ThenBy(x => x.WordPosition).GroupBy(x => x.LinePosition).OrderBy(x => x.Key).SelectMany(x => x.ToList()).ToList());
                    }
                    else
                    {
                        lstWordInfo.AddRange(wordInfos.OrderBy(x => x.LinePosition).ThenBy(x => x.WordPosition).ToList());
                    }
                    wordInfos.Clear();
                    currLine++;
                    // The first word of the new line is added without the duplicate or length
                    // checks.
                    WordInfo wordInfoN = new WordInfo(text[i], lstRectangle[i], confidences[i] - confInt, currLine);
                    wordInfos.Add(wordInfoN);
                }
                i++;
            }
            // Flushes the last line, which the loop never closes on its own.
            if (wordInfos.Count > 0)
            {
                if (hasMultilingualParagraphs)
                {
                    lstWordInfo.AddRange(wordInfos.OrderBy(x => x.LinePosition).ThenBy(x => x.WordPosition).GroupBy(x => x.LinePosition).OrderBy(x => x.Key).SelectMany(x => x.ToList()).ToList());
                }
                else
                {
                    lstWordInfo.AddRange(wordInfos.OrderBy(x => x.LinePosition).ThenBy(x => x.WordPosition).ToList());
                }
                wordInfos.Clear();
            }
            return lstWordInfo;
        }

        /// <summary>
        /// Joins each word's internalOcrModelStrBlock with single spaces; an empty list gives an
        /// empty string.
        /// </summary>
        private PhotoOcrData BuildTextConfidence(List<WordInfo> texts)
        {
            var text = "";
            foreach (var txt in texts)
            {
                text += txt.internalOcrModelStrBlock;
                // The space is skipped for any word equal to the list's last element.
                if (txt != texts.Last())
                {
                    text += " ";
                }
            }
            return new PhotoOcrData(text, texts);
        }
    }
}
