/*
 * Turns OCR word results into passport fields and table structure. For passports, FixMrzLines
 * takes the last two words on a page that contain a marker string, then pads and patches them into
 * two lines. GetPassportInfo reads six values from such lines through helper extractors, formats
 * the name and reformats two dates. FindTextBelow pairs a label word with the nearest word under
 * it by way of FindClosestPointBelow, and MergeLinesByRow collapses words from several pages into
 * one word per fixed-height row band. For tables, DetectBoxes isolates ruling lines with
 * morphology and returns contour bounds, which GroupNestedRectangles and RemoveContainedRectangles
 * organize and AssignRectanglesToTextBoxes attaches to text boxes.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Linq;
using OpenCvSharp;

namespace Iron.Ocr.Extensions
{
    internal partial class ojvter
    {
        // Extract information about the Passport owner
        private IronOcr.PassportInfo GetPassportInfo(List<string> lines)
        {
            // Each of the six extractor calls receives the whole line list, and their results go
            // to the PassportInfo constructor in the order read here.
            string firstValue = cwpeth(lines);

            string secondValue = cwpeti(lines);

            string thirdValue = cwpetj(lines);

            // format full name string input
            qvkdbp nameFormatter = new qvkdbp();
            string rawName = cwpetk(lines);

            // The raw name goes through the formatter first, and the formatted result, not
            // rawName, is what PassportInfo receives.
            string fullName = nameFormatter.frqhji(rawName);

            string firstDateText = cwpetl(lines);

            string secondDateText = cwpetm(lines);

            DateTime firstDate;
            // On a parse failure the date is reported as an empty string.
            string firstDateValue = DateTime.TryParseExact(firstDateText, ojvtzh.wdvcvz(5788), null, System.Globalization.DateTimeStyles.None, out firstDate) ? firstDate.ToString(ojvtzh.wdvcvz(5840)) : "";

            DateTime secondDate;
            // Same parse and reformat as the first date, with the same input and output formats,
            // so both dates come out in one shape or as empty strings.
            string secondDateValue = DateTime.TryParseExact(secondDateText, ojvtzh.wdvcvz(5788), null, System.Globalization.DateTimeStyles.None, out secondDate) ? secondDate.ToString(ojvtzh.wdvcvz(5840)) : "";

            // Argument order decides which field each value fills, so it must stay aligned with
            // the extractor calls above.
            IronOcr.PassportInfo passportInfo = new IronOcr.PassportInfo(firstValue, secondValue, thirdValue, fullName, firstDateValue, secondDateValue);

            return passportInfo;
        }


        private List<string> FixMrzLines(ojvtyk page)
        {
            List<string> result = new List<string>();

            // Keeps only words whose text contains the marker string, in the page's word order, so
            // the last matches are taken as the MRZ lines.
            List<ojvtyl> mrzWords = page.jcbllv.Where(word => word.breepu.Contains(ojvtzh.wdvcvz(6008))).ToList();

            // No matching word means no MRZ, and the caller gets an empty list.
            if (mrzWords.Count() == ojvtzi.wdvcwd(0))
            {
                return result;
            }


            int lastIndex = mrzWords.Count() - ojvtzi.wdvcwd(1);

            string lastText = mrzWords[lastIndex].breepu;

            string firstLine = "";

            string secondLine = "";



            // Only a short last word is read as the second MRZ line, with the word before it as
            // the first; otherwise firstLine stays empty and the method returns an empty list just
            // below.
            if (lastText.Length < ojvtzi.wdvcwd(55))
            {
                firstLine = mrzWords[lastIndex - ojvtzi.wdvcwd(1)].breepu;

                secondLine = mrzWords[lastIndex].breepu;

            }

            if (firstLine.Length == ojvtzi.wdvcwd(0))
            {
                return result;
            }

            // When the first line starts with the expected character and is shorter than the
            // target length, the padding string is appended repeatedly until the length reaches at
            // least that target.
            if (firstLine.First() == ojvtzi.wdvcwd(56) && firstLine.Length < ojvtzi.wdvcwd(57))
            {
                do
                {
                    firstLine = firstLine.Insert(firstLine.Length, ojvtzh.wdvcvz(5851));

                } while (firstLine.Length < ojvtzi.wdvcwd(57));
            }

            // Within a fixed span of the first line, one character value is replaced by another,
            // and the patched span is collected into segment in order.
            char[] firstChars = firstLine.ToCharArray();
            string segment = "";
            for (int index = ojvtzi.wdvcwd(4); index < ojvtzi.wdvcwd(14); index = index + ojvtzi.wdvcwd(1))
            {
                if (firstLine[index] == ojvtzi.wdvcwd(58))
                {
                    firstChars[index] = (char)ojvtzi.wdvcwd(59);
                }
                else
                {
                    firstChars[index] = firstLine[index];
                }

                segment += firstChars[index];
            }

            // Characters outside the scanned span are copied unchanged, so only the span differs
            // from firstLine.
            string fixedFirstLine = new string(firstChars);

            char[] secondChars = secondLine.ToCharArray();

            int segmentIndex = ojvtzi.wdvcwd(0);

            // When the second line lacks the patched segment, segment is written character by
            // character over a fixed range of the second line; segment is indexed from zero as the
            // range advances, so the range must not be longer than segment.
            if (!secondLine.Contains(segment))
            {
                for (int index = ojvtzi.wdvcwd(36); index < ojvtzi.wdvcwd(60); index = index + ojvtzi.wdvcwd(1))
                {
                    secondChars[index] = segment[segmentIndex];
                    segmentIndex = segmentIndex + ojvtzi.wdvcwd(1);
                }
            }

            string fixedSecondLine = new string(secondChars);

            // The result holds either zero entries or exactly two, first line then second.
            result.Add(fixedFirstLine);

            result.Add(fixedSecondLine);

            return result;
        }

        private string FindTextBelow(string label, ojvtyl[] words)
        {
            string result = "";
            // Single needs exactly one word containing the label; zero or several matches throw
            // InvalidOperationException.
            ojvtyl labelWord = words.Where(word => word.breepu.Contains(label)).Single();


            // Every word's center is a candidate, the label's own included; the strict below test
            // in FindClosestPointBelow leaves the label out.
            ConcurrentBag<Point2f> centers = new ConcurrentBag<Point2f>();
            foreach (ojvtyl word in words)
            {
                centers.Add(word.breept.Center);
            }

            Point2f closest = FindClosestPointBelow(labelWord.breept.Center, centers.ToArray());

            // The chosen center is mapped back to its word by exact equality, and Single throws
            // unless exactly one word has that center.
            ojvtyl closestWord = words.Where(word => word.breept.Center == closest).Single();

            result = closestWord.breepu;

            return result;
        }

        // Finds the closest point in y-axis but must be near x-axis too 
        private Point2f FindClosestPointBelow(Point2f origin, Point2f[] points)
        {
            // If no point qualifies, the default Point2f is returned.
            Point2f closest;
            closest = new Point2f();

            // nearestY starts at a cap from the constant table, so points at or beyond that Y are
            // never chosen.
            double nearestY = ojvtzi.wdvcwg(21);

            foreach (Point2f point in points)
            {
                // Only points strictly below the origin count, so words on the label's own line
                // are skipped. The nearest Y tightens only for points that are near in X.
                if (point.Y > origin.Y && point.Y < nearestY && Math.Abs(origin.X - point.X) < ojvtzi.wdvcwf(8))
                {
                    nearestY = point.Y;
                    if (Math.Abs(origin.X - point.X) < ojvtzi.wdvcwf(8))
                    {
                        closest = point;
                    }
                }
            }

            return closest;
        }

        private List<string> ResolveNames(List<object> items)
        {
            List<string> names = new List<string>();

            // With more than one item, one of two flags adds a preset name first, and hqwsxq takes
            // priority over hqwsxr.
            if (hqwsxq && items.Count > ojvtzi.wdvcwd(1))
            {
                names.Add(ojvtzh.wdvcvz(6007));
            }
            else if (hqwsxr && items.Count > ojvtzi.wdvcwd(1))
            {
                names.Add(ojvtzh.wdvcvz(6010));
            }

            qvkdbq nameResolver = new qvkdbq();
            foreach (object item in items)
            {
                // Each item is resolved through qvkdbq; a result equal to one specific string
                // stops the whole call with ExtensionAdvancedScanException naming that item.
                string name = nameResolver.cdnyhh(item);

                if (name == ojvtzh.wdvcvz(6013))
                {
                    throw new IronOcr.ExtensionAdvancedScanException(String.Format(ojvtzh.wdvcvz(6034), item));
                }

                // Duplicates are dropped, so names keeps first-seen order with each name once.
                if (!names.Contains(name))
                {
                    names.Add(name);
                }
            }

            // Under the same flag priority, the other flag's preset is removed when more than one
            // name remains: with hqwsxq set and items resolving to the second preset and X, names
            // goes from [first preset, second preset, X] to [first preset, X].
            if (hqwsxq && names.Count > ojvtzi.wdvcwd(1) && names.Contains(ojvtzh.wdvcvz(6010)))
            {
                names.Remove(ojvtzh.wdvcvz(6010));
            }
            else if (hqwsxr && names.Count > ojvtzi.wdvcwd(1) && names.Contains(ojvtzh.wdvcvz(6007)))
            {
                names.Remove(ojvtzh.wdvcvz(6007));
            }

            return names;
        }


        private ojvtyk MergeLinesByRow(List<ojvtyk> pages, int height)
        {
            // Words from every page are flattened into one list, page by page in word order,
            // before banding by row.
            List<ojvtyl> allWords = new List<ojvtyl>();

            foreach (ojvtyk page in pages)
            {
                for (int index = ojvtzi.wdvcwd(0); index < page.jcbllv.Length; index = index + ojvtzi.wdvcwd(1))
                {
                    allWords.Add(page.jcbllv[index]);
                }
            }

            List<ojvtyl> mergedWords = new List<ojvtyl>();
            ojvtes layout = new ojvtes();
            // Each window of rows spans layout.jcbjwo from the current row, and the row advances
            // by the same span, so the windows do not overlap.
            for (int row = ojvtzi.wdvcwd(0); row < height;)
            {
                // A word falls in the band when its center Y lies in [row, row + span), so each
                // word lands in at most one band.
                List<ojvtyl> rowWords = allWords.Where(word => word.breept.Center.Y >= row && word.breept.Center.Y < row + layout.jcbjwo).ToList();


                string joinedText = "";
                int joinedCount = ojvtzi.wdvcwd(0);

                float confidenceSum = ojvtzi.wdvcwf(9);

                float averageConfidence = ojvtzi.wdvcwf(9);

                // The band's first word is the anchor; a later word is joined with the separator
                // only if it contains a letter and its confidence beats the threshold or the
                // anchor's confidence.
                for (int index = ojvtzi.wdvcwd(0); index < rowWords.Count(); index = index + ojvtzi.wdvcwd(1))
                {
                    if (index > ojvtzi.wdvcwd(0))
                    {
                        bool hasLetter = rowWords[index].breepu.Any(Char.IsLetter);

                        if ((rowWords[index].breepv > ojvtzi.wdvcwg(22) || rowWords[index].breepv > rowWords[ojvtzi.wdvcwd(0)].breepv) && hasLetter)
                        {
                            if (joinedCount > ojvtzi.wdvcwd(0))
                            {
                                joinedText += ojvtzh.wdvcvz(6109);
                            }
                            joinedText = joinedText + rowWords[index].breepu;

                            confidenceSum = confidenceSum + rowWords[index].breepv;

                            joinedCount = joinedCount + ojvtzi.wdvcwd(1);
                        }
                    }
                }

                // When words were joined and the anchor clears the threshold, the anchor's text
                // leads and its confidence counts in the average: anchor 90 and two joined words
                // summing 160 give (90 + 160) / 3.
                if (joinedCount > ojvtzi.wdvcwd(0))
                {
                    if (rowWords[ojvtzi.wdvcwd(0)].breepv > ojvtzi.wdvcwg(22))
                    {
                        string text = rowWords[ojvtzi.wdvcwd(0)].breepu + ojvtzh.wdvcvz(6109) + joinedText;

                        averageConfidence = (rowWords[ojvtzi.wdvcwd(0)].breepv + confidenceSum) / (joinedCount + ojvtzi.wdvcwd(1));

                        ojvtyl merged = new ojvtyl(rowWords[ojvtzi.wdvcwd(0)].breept, text, averageConfidence);
                        mergedWords.Add(merged);
                    }
                    else
                    {
                        // Here the anchor's text and confidence are left out, but its rectangle
                        // still gives the merged word's position.
                        string text = joinedText;
                        averageConfidence = confidenceSum / joinedCount;
                        ojvtyl merged = new ojvtyl(rowWords[ojvtzi.wdvcwd(0)].breept, text, averageConfidence);
                        mergedWords.Add(merged);
                    }
                }
                else if (rowWords.Count() > ojvtzi.wdvcwd(0))
                {
                    mergedWords.Add(rowWords[ojvtzi.wdvcwd(0)]);
                }

                // The cast truncates the span, so it must be at least 1 for row to advance and the
                // loop to end.
                row = row + (int)layout.jcbjwo;
            }

            ojvtyk result = new ojvtyk(mergedWords.ToArray());
            return result;
        }

        // Take pre processed imgage and AdaptiveThreshold it, Then find columns and rows.
        // Returns rectangles around the rows and  columns.
        private static List<Rect> DetectBoxes(Mat source)
        {
            // Gray conversion and inversion make dark strokes bright before thresholding.
            Mat gray = source.CvtColor(ColorConversionCodes.BGR2GRAY, ojvtzi.wdvcwd(0));

            Mat inverted = new Mat();
            Cv2.BitwiseNot(gray, inverted, null);

            // Adaptive Gaussian thresholding yields a binary image whose white pixels are the
            // inverted strokes.
            Mat binary = inverted.AdaptiveThreshold(ojvtzi.wdvcwg(23), AdaptiveThresholdTypes.GaussianC, ThresholdTypes.Binary, ojvtzi.wdvcwd(61), ojvtzi.wdvcwg(24));


            // Create structure element for extracting vertical lines through morphology operations.  
            int horizontalScale = ojvtzi.wdvcwd(54);
            int verticalScale = ojvtzi.wdvcwd(62);


            // Kernels one pixel thick and a fraction of the image width or height long keep only
            // runs at least that long, separating horizontal and vertical ruling lines from text.
            Mat horizontalLines = ExtractLines(binary, horizontalScale, new Size(binary.Cols / horizontalScale, ojvtzi.wdvcwd(1)));
            Mat verticalLines = ExtractLines(binary, verticalScale, new Size(ojvtzi.wdvcwd(1), binary.Rows / verticalScale));

            // After the line images are combined and inverted, cells become bright areas bounded
            // by dark grid lines, and the erosion pulls those areas back from the lines.
            Mat lines = CombineLines(horizontalLines, verticalLines);
            Mat invertedLines = new Mat();
            Cv2.BitwiseNot(lines, invertedLines, null);
            Mat eroded = invertedLines.Erode(Cv2.GetStructuringElement(MorphShapes.Rect, new Size(ojvtzi.wdvcwd(6), ojvtzi.wdvcwd(6))), default(Point?), ojvtzi.wdvcwd(1), BorderTypes.Constant, default(Scalar?));

            // With the Otsu flag, OpenCV computes the threshold itself, so the first value passed
            // is not used as the cut-off.
            Mat mask = eroded.Threshold(ojvtzi.wdvcwg(1), ojvtzi.wdvcwg(23), ThresholdTypes.Otsu);


            // Find all contours in mask
            mask.FindContours(out var contours, out var hierarchy, RetrievalModes.External, ContourApproximationModes.ApproxSimple, default(Point?));

            ConcurrentBag<Rect> bounds = new ConcurrentBag<Rect>();

            foreach (Point[] contour in contours)
            {
                Rect bound = Cv2.BoundingRect(contour);
                bounds.Add(bound);
            }

            List<Rect> boxes = new List<Rect>();

            // Only bounds no taller than a height limit are kept, sorted top to bottom and then
            // left to right, so the bag's unordered contents give a stable result.
            foreach (Rect rect in bounds.Where(candidate => candidate.Height <= ojvtzi.wdvcwd(20)).OrderBy(candidate => candidate.Y).ThenBy(candidate => candidate.X))
            {
                boxes.Add(rect);
            }

            return boxes.ToList();
        }

        private static Mat ExtractLines(Mat source, int scale, Size kernelSize)
        {
            Mat kernel = Cv2.GetStructuringElement(MorphShapes.Rect, kernelSize);


            // Erosion then dilation with the same kernel is a morphological opening: shapes
            // shorter than the kernel vanish and the lines that survive regain their length.
            Mat eroded = source.Erode(kernel, default(Point?), ojvtzi.wdvcwd(1), BorderTypes.Constant, default(Scalar?));
            Mat dilated = eroded.Dilate(kernel, default(Point?), ojvtzi.wdvcwd(1), BorderTypes.Constant, default(Scalar?));

            return dilated;
        }

        private static Mat CombineLines(Mat horizontal, Mat vertical)
        {
            Mat combined = new Mat();
            // Both inputs get the same weight, so horizontal and vertical lines count alike in the
            // sum, and -1 keeps the input depth for the output.
            Cv2.AddWeighted(horizontal, ojvtzi.wdvcwg(25), vertical, ojvtzi.wdvcwg(25), ojvtzi.wdvcwg(1), combined, -1);
            return combined;
        }


        private static List<List<Rect>> GroupNestedRectangles(List<Rect> rectangles)
        {
            List<List<Rect>> groups = new List<List<Rect>>();
            List<Rect> unused = new List<Rect>();
            List<Rect> remaining = new List<Rect>(rectangles);
            // The input must not be empty, since indexing Count - 1 throws otherwise.
            Rect lastRect = remaining[remaining.Count() - ojvtzi.wdvcwd(1)];

            // Each rectangle, in input order, is tried as a parent over those not yet claimed; a
            // candidate is a child when its area is smaller and it lies fully within the parent's
            // corners.
            foreach (Rect current in rectangles)
            {
                List<Rect> children = new List<Rect>();
                if (remaining.Count() > ojvtzi.wdvcwd(0))
                {
                    lastRect = remaining[remaining.Count() - ojvtzi.wdvcwd(1)];
                }

                // remaining is copied with ToList so children can be removed from it during the
                // scan.
                foreach (Rect candidate in remaining.ToList())
                {
                    Rect parent = current;
                    Rect child = candidate;

                    var parentArea = parent.Width * parent.Height;
                    var childArea = child.Width * child.Height;
                    bool isLarger = parentArea > childArea;

                    bool isPossibleChild = parent.TopLeft.X <= child.TopLeft.X && parent.TopLeft.Y <= child.TopLeft.Y && parent.BottomRight.X >= child.BottomRight.X && parent.BottomRight.Y >= child.BottomRight.Y;

                    if (isLarger && isPossibleChild)
                    {
                        children.Add(child);
                        remaining.Remove(child);
                        // Make sure we handle the last case
                        if (child == lastRect && children.Count() > ojvtzi.wdvcwd(0))
                        {
                            groups.Add(children);
                            remaining.Remove(parent);
                        }
                    }
                    else if (children.Count() > ojvtzi.wdvcwd(0) && child == lastRect)
                    {
                        // A group is closed only when the scan reaches the last remaining
                        // rectangle; the parent is then removed so it is not claimed again, and
                        // the scan stops.
                        groups.Add(children);
                        remaining.Remove(parent);
                        break;
                    }
                }
            }

            List<List<Rect>> result = new List<List<Rect>>();
            foreach (List<Rect> group in groups)
            {
                // Each group drops rectangles that sit inside a larger rectangle of the same
                // group.
                List<Rect> cleaned = RemoveContainedRectangles(group);
                result.Add(cleaned);
            }

            return result;
        }

        private static List<Rect> RemoveContainedRectangles(List<Rect> rectangles)
        {
            List<Rect> result = new List<Rect>(rectangles);
            foreach (Rect outer in rectangles)
            {
                // An overlapping rectangle whose intersection with outer equals itself and whose
                // area is smaller lies wholly inside outer and is removed; result is snapshotted
                // before removal. Example: outer (0,0,10,10) and inner (2,2,3,3) intersect at
                // (2,2,3,3), which equals inner, and 100 > 9, so inner is removed.
                foreach (Rect overlapping in result.ToList().Where(candidate => outer.IntersectsWith(candidate)))
                {
                    Rect first;
                    Rect second = overlapping;

                    first = outer;
                    Rect intersection = Rect.Intersect(first, second);
                    int firstArea = first.Width * first.Height;
                    int secondArea = second.Width * second.Height;
                    if (intersection == overlapping && firstArea > secondArea)
                    {
                        result.Remove(second);

                    }
                }
            }

            return result;
        }

        private static List<ojvtet> AssignRectanglesToTextBoxes(List<ojvtet> textBoxes, List<Rect> rectangles)
        {
            List<ojvtet> result = new List<ojvtet>();

            foreach (ojvtet textBox in textBoxes)
            {
                Point boxTopLeft = textBox.lfihhl.TopLeft;
                Point boxBottomRight = textBox.lfihhl.BottomRight;
                foreach (Rect rect in rectangles)
                {
                    Point rectTopLeft = rect.TopLeft;
                    Point rectBottomRight = rect.BottomRight;
                    // A rectangle goes to a text box when each edge lies inside the box or within
                    // a tolerance of the box's matching edge, so slight overshoots from detection
                    // still count.
                    if ((boxTopLeft.X <= rectTopLeft.X || Math.Abs(boxTopLeft.X - rectTopLeft.X) < ojvtzi.wdvcwd(14))
                        && (boxTopLeft.Y <= rectTopLeft.Y || Math.Abs(boxTopLeft.Y - rectTopLeft.Y) < ojvtzi.wdvcwd(14))
                        && (boxBottomRight.X >= rectBottomRight.X || Math.Abs(boxBottomRight.X - rectBottomRight.X) < ojvtzi.wdvcwd(14))
                        && (boxBottomRight.Y >= rectBottomRight.Y || Math.Abs(boxBottomRight.Y - rectBottomRight.Y) < ojvtzi.wdvcwd(14)))
                    {
                        // Rectangles are added to the input box's own list, so the input text
                        // boxes change as well.
                        textBox.lfihhm.Add(rect);
                    }
                }

                // The result holds a new ojvtet built from each box after its rectangles were
                // added.
                ojvtet updated = new ojvtet(textBox);
                result.Add(updated);
            }
            return result;
        }
    }
}
