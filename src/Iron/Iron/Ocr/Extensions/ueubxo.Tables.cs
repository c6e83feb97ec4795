/*
 * Finds table cells in a page image, reads the numbers in them and groups the readings into
 * tables. It also pulls fixed-position fields out of two OCR text lines. The types fit into one
 * chain: SplitTableCells returns the IDs that ReadTableNumbers reads, and ReadTableNumbers returns
 * the OcrResultAlt list that BuildTables places into cells using the same AllOpenCVshapes.
 * CleanDittoMarks tidies each non-empty reading before it is stored. MergeOverlappingBoxes and the
 * Read* line helpers stand on their own, and the helpers share one NumberLines value passed by
 * ref.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using OpenCvSharp;
using IronOcr.Extension.AdvancedScan;

namespace Iron.Ocr.Extensions
{
    partial class ueubxo
    {
        #region MergeOverlappingBoxes
        /// <summary>
        /// Folds each box into a larger box that covers more than 75% of it, and returns the boxes
        /// sorted top-to-bottom, then left-to-right. Example: outer (0,0,10,10) has area 100 and
        /// inner (2,2,4,4) has area 16; they overlap by 16, so coverage is 1.0 and they merge. For
        /// (8,8,4,4), the overlap is only 2x2=4, so coverage is 0.25 and both boxes stay.
        /// </summary>
        private static List<Rect> MergeOverlappingBoxes(List<Rect> boxes)
        {
            // Works on a copy, so the caller's list is never changed, while the outer loop still
            // walks the input.
            var merged = new List<Rect>(boxes);

            foreach (var box1 in boxes)
            {
                // Takes a snapshot with ToList because merged is changed inside the loop.
                foreach (var box2 in merged.ToList()
                    .Where(v => v != box1))
                {
                    float bigArea = box1.Width * box1.Height;
                    float smallArea = box2.Width * box2.Height;

                    // Only a strictly larger box1 may absorb box2, so equal-sized boxes never
                    // merge and the smaller area is always smallArea.
                    if (bigArea <= smallArea)
                        continue;

                    var intersection = Rect.Intersect(box1, box2);
                    float IntersectionArea = intersection.Width * intersection.Height;

                    // if 75% of smallest box is covered by intersection then its inner
                    float coverage = IntersectionArea / Math.Min(bigArea, smallArea);
                    if (coverage > 0.75)
                    {
                        Point[] xPoints = new Point[]
                        {
                            box1.TopLeft,
                            box1.BottomRight,
                            box2.TopLeft,
                            box2.BottomRight
                        };

                        // Takes the extreme corner coordinates of both boxes, so the new rectangle
                        // spans their union.
                        var minX = xPoints.OrderBy(p => p.X).First().X;
                        var minY = xPoints.OrderBy(p => p.Y).First().Y;
                        var maxX = xPoints.OrderBy(p => p.X).Last().X;
                        var maxY = xPoints.OrderBy(p => p.Y).Last().Y;

                        var width = maxX - minX;
                        var height = maxY - minY;

                        Rect cell = new Rect(minX, minY, width, height);
                        merged.Add(cell);
                        merged.Remove(box1);
                        merged.Remove(box2);
                        // Stops after the first merge, so each outer box absorbs at most one other
                        // box per pass.
                        break;
                    }
                }
            }

            return merged.OrderBy(d => d.Y).ThenBy(d => d.X).ToList();
        }

        #endregion

        #region ReadTableNumbers
        /// <summary>
        /// Reads numbers from every detected table region and returns them as results placed in
        /// page coordinates. Each reading's box centre is moved by the region's top-left corner,
        /// and every rotated box gets a fixed angle of 3.
        /// </summary>
        private List<OcrResultAlt> ReadTableNumbers(IDs tables, ScanInfo scanInfo, List<ScanInfo> scanInfos, List<string> scanNames)
        {
            List<OcrResultAlt> returnres = new List<OcrResultAlt>();
            Numbers numbers = new Numbers();
            // Builds a header prefix from the crakhh bytes; only the multi-scan path below uses
            // it.
            string prefix = Encoding.UTF8.GetString(crakhh);


            foreach (DetectedTableInfo table in tables.borders)
            {
                Point2f origin = new Point2f(table.dxfc.TopLeft.X, table.dxfc.TopLeft.Y);
                float scale = 12;
                // Upscales the region twelvefold on both axes with linear interpolation before a
                // second OCR pass.
                Mat resized = table.dxfd.Resize(new Size(table.dxfd.Width * scale, table.dxfd.Height * scale), 0.0, 0.0, InterpolationFlags.Linear);


                NumbersScanResult original = OcrNumberBoxBank(table.dxfd, scanInfo, "");
                NumbersScanResult enlarged = OcrNumberBoxBank(resized, scanInfo, "");

                // Pairs the two passes by index: position and size come from the original-size
                // pass, while text and confidence come from the enlarged pass. This relies on the
                // enlarged pass returning at least as many entries as the original one.
                for (int x = 0; x < original.nums.Length; x++)
                {
                    OcrResultAlt enlargedResult = enlarged.nums.ElementAt(x);

                    Point2f at = new Point2f(origin.X + original.nums[x].predbox.Center.X,
                                                origin.Y + original.nums[x].predbox.Center.Y);

                    Size2f asd = original.nums[x].predbox.Size;


                    RotatedRect rr = new RotatedRect(at, asd, 3);

                    string number = "";
                    // Empty readings stay empty and skip CleanDittoMarks, which needs at least one
                    // character.
                    if (enlargedResult.predictednumber != "") number = CleanDittoMarks(enlargedResult.predictednumber);
                    OcrResultAlt res = new OcrResultAlt(rr, number, enlargedResult.confectidence);
                    returnres.Add(res);
                }

            }
            foreach (DetectedTableInfo cell in tables.bigcells)
            {
                Point2f origin = new Point2f(cell.dxfc.TopLeft.X, cell.dxfc.TopLeft.Y);
                // With several scan settings, each one reads its own clone of the cell, so no pass
                // sees changes made by another.
                if (scanInfos.Count() > 1)
                {
                    int count = 0;
                    List<NumbersScanResult> results = new List<NumbersScanResult>();


                    // The header combines the prefix with the metadata of the first scan name; it
                    // goes to every scan except the first.
                    string metadata = numbers.GetScanInfo(scanNames[0]);
                    string header = prefix + metadata;

                    foreach (ScanInfo info in scanInfos)
                    {
                        Mat clone = cell.dxfd.Clone();

                        // Matches the first setting by reference. Its result count is recorded and
                        // passed to oefbws together with all results.
                        if (info == scanInfos.First())
                        {
                            NumbersScanResult plainResult = OcrNumberBoxBank(clone, info, "");
                            results.Add(plainResult);
                            count = plainResult.nums.Count();
                        }
                        else
                        {
                            NumbersScanResult headerResult = OcrNumberBoxBank(clone, info, header);
                            results.Add(headerResult);
                        }
                    }
                    NumbersScanResult combined = oefbws(results, count);
                    for (int x = 0; x < combined.nums.Length; x++)
                    {
                        Point2f at = new Point2f(origin.X + combined.nums[x].predbox.Center.X,
                                                origin.Y + combined.nums[x].predbox.Center.Y);

                        Size2f asd = combined.nums[x].predbox.Size;


                        RotatedRect rr = new RotatedRect(at, asd, 3);

                        string number = "";
                        if (combined.nums[x].predictednumber != "") number = CleanDittoMarks(combined.nums[x].predictednumber);
                        OcrResultAlt res = new OcrResultAlt(rr, number, combined.nums[x].confectidence);
                        returnres.Add(res);
                    }
                }
                else
                {

                    // A single setting gives one plain pass with no header.
                    NumbersScanResult single = OcrNumberBoxBank(cell.dxfd, scanInfos[0], "");
                    for (int x = 0; x < single.nums.Length; x++)
                    {
                        Point2f at = new Point2f(origin.X + single.nums[x].predbox.Center.X,
                                                origin.Y + single.nums[x].predbox.Center.Y);

                        Size2f asd = single.nums[x].predbox.Size;


                        RotatedRect rr = new RotatedRect(at, asd, 3);

                        string number = "";
                        if (single.nums[x].predictednumber != "") number = CleanDittoMarks(single.nums[x].predictednumber);
                        OcrResultAlt res = new OcrResultAlt(rr, number, single.nums[x].confectidence);
                        returnres.Add(res);
                    }
                }
            }
            return returnres;
        }

        #endregion

        #region SplitTableCells
        /// <summary>
        /// Sorts the boxes of every table into narrow and other cells. Each gets a view of the
        /// original image. It also blanks all those boxes to white on a copy, and the plain cell
        /// boxes in shapes.cells are cut from that copy. As a result, cell regions never show table
        /// content that lies inside them. All shapes.cells regions go into the second list. If
        /// mydic is null, the copy is left unchanged.
        /// </summary>
        private static IDs SplitTableCells(AllOpenCVshapes shapes, Mat image)
        {
            List<DetectedTableInfo> narrowCells = new List<DetectedTableInfo>();
            List<DetectedTableInfo> otherCells = new List<DetectedTableInfo>();
            Mat masked = image.Clone();
            if (shapes.mydic != null)
            {
                foreach (MyTableKeyPairs pair in shapes.mydic)
                {
                    foreach (Rect box in pair.mybox)
                    {
                        // Builds an OpenCV region-of-interest view of the image, not a copy; pixel
                        // data is shared with image.
                        Mat region = new Mat(image, box);
                        bool narrow = IsNarrowCell(box);

                        if (narrow)
                        {
                            DetectedTableInfo narrowCell = new DetectedTableInfo(region, box);
                            narrowCells.Add(narrowCell);
                            // Both branches fill the box on the masked copy, with thickness -1
                            // meaning filled.
                            masked.Rectangle(box.TopLeft, box.BottomRight, Scalar.White, -1, LineTypes.Link8, 0);
                        }
                        else
                        {
                            DetectedTableInfo otherCell = new DetectedTableInfo(region, box);
                            otherCells.Add(otherCell);
                            masked.Rectangle(box.TopLeft, box.BottomRight, Scalar.White, -1, LineTypes.Link8, 0);
                        }
                    }
                }
            }

            foreach (Rect cellBox in shapes.cells)
            {
                Mat cellRegion = new Mat(masked, cellBox);
                DetectedTableInfo cellInfo = new DetectedTableInfo(cellRegion, cellBox);
                otherCells.Add(cellInfo);
            }
            return new IDs(narrowCells, otherCells);
        }

        #endregion

        #region IsNarrowCell
        /// <summary>
        /// A box counts as narrow when its height is more than 32 times its width. Example: 10 wide
        /// and 400 tall gives 40, so it is narrow; 20 wide and 400 tall gives 20, so it is not.
        /// Float division means a zero width with a positive height gives infinity, which counts as
        /// narrow.
        /// </summary>
        private static bool IsNarrowCell(Rect box)
        {
            float width = box.Width;
            float height = box.Height;

            if (height / width > 32)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion

        #region CleanDittoMarks
        /// <summary>
        /// Adjusts a non-empty reading based on its first and last characters. Readings starting
        /// with C or D may gain a trailing mark. Other readings lose a trailing C, E, D, F, G or
        /// character code 8325, or else a leading G. Examples: "C1234" becomes "C1234\"", "12E"
        /// becomes "12", "G12" becomes "12", and "D1F" stays unchanged.
        /// </summary>
        private static string CleanDittoMarks(string number)
        {
            if (number.First() == 'C' || number.First() == 'D')
            {
                // The C branch checks the fourth character from the end without a length test, so
                // it needs at least four characters.
                if (number.First() == 'C' && (number.Last() != 'E' && number[number.Count() - 4] != 'E'))
                    number = number + '"'; // ocr often cuts of last ditto mark; this is most likely cause not all are cut off and are different sizes.
                else if (number.First() != 'C' && (number.Last() != 'F' && (number.Count() < 4 || number[number.Count() - 4] != 'F')))
                    number = number + '”';
            }
            else
            {
                if (number.Last() == 'C' || number.Last() == 'E' || number.Last() == 'D' || number.Last() == 'F' || number.Last() == (char)8325 || number.Last() == 'G')
                    number = (number.Remove(number.Count() - 1)).ToString();
                else if (number.First() == 'G')
                    number = (number.Remove(0, 1)).ToString();
            }

            return number;
        }


        #endregion

        #region BuildTables
        /// <summary>
        /// Assigns each OCR result to the first table box whose area holds its centre, and joins
        /// the texts per box. It then adds one TableInfo per table in shapes.mydic to the given
        /// tables list and returns that same list. If no result falls inside any box, nothing is
        /// added.
        /// </summary>
        private List<TableInfo> BuildTables(List<OcrResultAlt> results, AllOpenCVshapes shapes, List<TableInfo> tables, int index)
        {
            List<Rect> matchedCells = new List<Rect>();
            // for ocr results
            List<IDInfo> cellTexts = new List<IDInfo>();
            // ocr results
            foreach (OcrResultAlt result in results)
            {
                if (shapes.mydic != null)
                {
                    // search for what cell the number belongs to
                    List<Rect> containing = shapes.mydic.SelectMany(l => l.mybox)
                            .Where(l => l.Contains(result.predbox.Center))
                            .ToList();

                    if (containing.Count() > 0)
                    {
                        matchedCells.Add(containing.First());
                    }
                }
            }

            if (matchedCells.Count() > 0)
            {
                // Distinct ensures each box's text is built once, even when many results point to
                // it.
                matchedCells = matchedCells.Distinct().ToList();

                foreach (Rect tab in matchedCells)
                {
                    // Orders by confidence ascending, then by centre X; Where keeps that order.
                    // Example: "3" with conf 0.4 and "5" with conf 0.9 in the same box give "3 5
                    // ".
                    List<string> numbersInCell = results
                                    .OrderBy(v => v.conf)
                                    .ThenBy(v => v.predbox.Center.X)
                                    .Where(x => tab.Contains(x.predbox.Center))
                                    .Select(o => o.predictednumber)
                                    .ToList();


                    // remove all results whose numbers were placed in this cell
                    results.RemoveAll(x => tab.Contains(x.predbox.Center));

                    // build a string this way just to be sure about the order for now

                    string cellText = "";
                    // Every reading is followed by a space, so non-empty cell texts end with one.
                    foreach (String str in numbersInCell) cellText = cellText + str + " ";

                    IDInfo info = new IDInfo(tab, cellText);
                    cellTexts.Add(info);

                }
                // add empty cells

                List<Rect> emptyCells = shapes.mydic
                                .SelectMany(l => l.mybox)
                                .Except(cellTexts.Select(v => v.don))
                                .ToList();
                foreach (Rect empty in emptyCells)
                {
                    string emptyText = "";
                    IDInfo info = new IDInfo(empty, emptyText);
                    cellTexts.Add(info);
                }


                foreach (MyTableKeyPairs mykeypair in shapes.mydic) // go through tables
                {
                    Rect bounds = mykeypair.mybiggok;

                    // Intersect keeps only distinct boxes of this table that have a text entry.
                    IEnumerable<Rect> tableCells = mykeypair.mybox
                                    .Intersect(cellTexts.Select(v => v.don));

                    // sort cells by row and column and assign number value
                    List<CellInfo> cells = new List<CellInfo>();

                    foreach (Rect cell in tableCells)
                    {
                        string text = cellTexts.Where(v => v.don == cell).First().text;
                        // The box goes through oefbwj before it is stored with its text.
                        CellInfo cellInfo = new CellInfo(oefbwj(cell), text);

                        cells.Add(cellInfo);
                    }
                    TableInfo table = new TableInfo(cells, bounds, index);
                    tables.Add(table);
                }
            }
            return tables;
        }
        #endregion

        #region ReadFirstDelivery
        /// <summary>
        /// Reads from index 15 of the first line up to, but not including, the first "HH" pair. A
        /// single H becomes K, including an H in the last position. Example: "12H3HH7" from index
        /// 15 gives "12K3". A line of 15 characters or fewer gives an empty string.
        /// </summary>
        private static string ReadFirstDelivery(ref NumberLines lines)
        {
            string delivery = "";
            for (int position = 15; position <= lines.pred_bnd_boxes[0].Length - 1; position++)
            {
                if (lines.pred_bnd_boxes[0][position] != 'H' || position == lines.pred_bnd_boxes[0].Length - 1 || lines.pred_bnd_boxes[0][position + 1] != 'H')
                {  // reading stops at a double H
                    if (lines.pred_bnd_boxes[0][position] == 'H')//H to K
                        delivery = delivery + "K";
                    else
                        delivery = delivery + lines.pred_bnd_boxes[0][position];
                }
                else
                {
                    break;
                }
            }
            return delivery;
        }

        #endregion

        #region ReadSecondDelivery
        private static string ReadSecondDelivery(ref NumberLines lines)
        {
            // Tries to get second DELV:0HH90
            string delivery = "";
            // Starts 4 characters past where a delivery of length delv would end. For example, a
            // delv of length 5 gives a start of 24.
            int start = 15 + lines.delv.Length + 4; //account for space
            for (int position = start; position <= lines.pred_bnd_boxes[0].Length - 1; position++)
            {
                if (lines.pred_bnd_boxes[0][position] != 'H' || position == lines.pred_bnd_boxes[0].Length - 1 || lines.pred_bnd_boxes[0][position + 1] != 'H')
                {

                    if (lines.pred_bnd_boxes[0][position] == 'H')// H to k
                        delivery = delivery + "K";
                    else
                        delivery = delivery + lines.pred_bnd_boxes[0][position];
                }

                else
                {
                    break;
                }
            }
            return delivery;
        }

        #endregion

        #region ReadLeadingText
        /// <summary>
        /// Copies the second line up to its first H, taking at most 39 characters. An H at index 0
        /// gives an empty string.
        /// </summary>
        private static string ReadLeadingText(ref NumberLines lines)
        {
            string text = "";
            for (int position = 0; position < 39 && position < lines.pred_bnd_boxes[1].Length; position++)
            {
                if (lines.pred_bnd_boxes[1][position] != 'H')
                {

                    text = text + lines.pred_bnd_boxes[1][position];

                }
                else
                {
                    break;
                }
            }
            return text;
        }

        #endregion

        #region ReadHeaderSegment
        /// <summary>
        /// Returns the 11 characters at indices 4 to 14 of the first line, which must be at least
        /// 15 long.
        /// </summary>
        private static string ReadHeaderSegment(ref NumberLines lines)
        {
            string text = "";
            for (int px = 4; px < 15; px++)
            {
                text = text + lines.pred_bnd_boxes[0][px];

            }

            return text;
        }

        #endregion

        #region ReadAfterFirstConstant
        private static string ReadAfterFirstConstant(ref NumberLines lines)
        {
            string text = "";
            int start = lines.pred_bnd_boxes[1].IndexOf(lines.constant1) + lines.constant1.Length;

            for (int px = start; px < start + 9; px++)
            {
                if (lines.pred_bnd_boxes[1][px] == 'A' || lines.pred_bnd_boxes[1][px] == 'I') text = text + "H";

                else
                    text = text + lines.pred_bnd_boxes[1][px];

            }

            return text;
        }

        #endregion

        #region ReadAfterSecondConstant
        private static string ReadAfterSecondConstant(ref NumberLines lines)
        {
            string text = "";

            // Like the first constant, but skips 4 more characters after constant2 before taking
            // the 9 characters.
            int start = lines.pred_bnd_boxes[1].IndexOf(lines.constant2) + lines.constant2.Length + 4; //account for space
            for (int px = start; px < start + 9; px++)
            {
                if (lines.pred_bnd_boxes[1][px] == 'A' || lines.pred_bnd_boxes[1][px] == 'I') text = text + "H";
                else
                    text = text + lines.pred_bnd_boxes[1][px];
            }

            return text;
        }
        #endregion

        private partial class lfvdsi
        {
            /// <summary>
            /// Three string-to-string lookups held by the nested class; no other members of it
            /// appear here.
            /// </summary>
            private Dictionary<string, string> primaryLookup;
            private Dictionary<string, string> secondaryLookup;
            private Dictionary<string, string> tertiaryLookup;
        }

    }
}
